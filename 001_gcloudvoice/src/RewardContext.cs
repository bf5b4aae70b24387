/// <summary>
/// 英雄(逻辑层)奖励(金币与经验)策略
/// </summary>
public class HERO_REWARD : RewardStrategy
{
    private SpaceRewardStruct.HeroGoldReward _goldReward;
    private SpaceRewardStruct.HeroExpReward _expReward;

    public HERO_REWARD(SpaceRewardStruct info)
    {
        _goldReward = info.HeroGold;
        _expReward = info.HeroExp;
    }

    /// <summary>
    /// Splits gold among count receivers, using the global share plus the streak bonus, both in
    /// thousandths. Example: gold 300, globalPerc 100, killPerc 50 and count 3 give 300*150/3000 =
    /// 15. The products are int, so gold times the percent must stay within int range.
    /// </summary>
    public int GetWholeGoldReward(int gold, int count, int continueKill)
    {
        int globalPerc = _goldReward.HeroGold_GlobalPerc;
        int killPerc = GetGoldLevelPerc(continueKill);
        int value = ViIntMath.Divide(gold * (globalPerc + killPerc), count * 1000);
        return value;
    }

    public int GetWholeExpReward()
    {
        return 0;
    }

    /// <summary>
    /// partPerc is in thousandths and the result is one receiver's share. Example: gold 200,
    /// partPerc 600 and count 2 give 120000/2000 = 60.
    /// </summary>
    public int GetPartGoldReward(int gold, int partPerc, int count)
    {
        int value = ViIntMath.Divide(gold * partPerc, count * 1000);
        return value;
    }

    public int GetPartExpReward(int exp, int partPerc, int count)
    {
        int value = ViIntMath.Divide(exp * partPerc, count * 1000);
        return value;
    }

    /// <summary>
    /// The killer gets gold*killerPerc/1000, plus HeroGold_LevelChase per unit of levelSpace added
    /// after the division. Example: gold 300, killerPerc 500, chase 10 and levelSpace 2 give 150 +
    /// 20 = 170. A negative levelSpace lowers the result.
    /// </summary>
    public int GetKillerGoldReward(int gold, int levelSpace)
    {
        int killerPerc = _goldReward.HeroGold_KillerPerc;
        int chasePerc = _goldReward.HeroGold_LevelChase * levelSpace;
        int value = gold * killerPerc;
        value = ViIntMath.Divide(value, 1000) + chasePerc;
        return value;
    }

    public int GetKillerExpReward(int exp)
    {
        int killerPerc = _expReward.HeroExp_KillerPec;
        int value = exp * killerPerc;
        value = ViIntMath.Divide(value, 1000);
        return value;
    }

    /// <summary>
    /// count is 1-based: count 1 reads index 0, so the table needs at least count entries.
    /// </summary>
    public int GetPartGoldPerc(int count)
    {
        return _goldReward.HeroGold_PartPercs[count - 1].Perc;
    }

    public int GetPartExpPerc(int count)
    {
        return _expReward.HeroExp_PartPercs[count - 1].Perc;
    }

    /// <summary>
    /// A streak of 0 gives no bonus. Streak n reads entry n-1, so the table must cover the highest
    /// streak passed in.
    /// </summary>
    public int GetGoldLevelPerc(int continueKill)
    {
        if (continueKill == 0)
        {
            return 0;
        }
        return _goldReward.HeroGold_LevelPercs[continueKill - 1].Perc;
    }

    public int GetPartGoldRadius()
    {
        return _goldReward.HeroGold_PartRadius;
    }

    public int GetPartExpRadius()
    {
        return _expReward.HeroExp_PartRadius;
    }
}

/// <summary>
/// 士兵(逻辑层)奖励(金币与经验)策略
/// </summary>
public class SOLDIER_REWARD : RewardStrategy
{
    private SpaceRewardStruct.SoldierGoldReward _goldReward;
    private SpaceRewardStruct.SoldierExpReward _expReward;

    public SOLDIER_REWARD(SpaceRewardStruct info)
    {
        _goldReward = info.SoldierGold;
        _expReward = info.SoldierExp;
    }

    public int GetWholeGoldReward(int gold, int count, int continueKill)
    {
        return 0;
    }

    public int GetWholeExpReward()
    {
        return 0;
    }

    public int GetPartGoldReward(int gold, int partPerc, int count)
    {
        int value = ViIntMath.Divide(gold * partPerc, count * 1000);
        return value;
    }

    public int GetPartExpReward(int exp, int partPerc, int count)
    {
        int value = ViIntMath.Divide(exp * partPerc, count * 1000);
        return value;
    }

    /// <summary>
    /// levelSpace is ignored here; soldiers give no level chase bonus.
    /// </summary>
    public int GetKillerGoldReward(int gold, int levelSpace)
    {
        int killerPerc = _goldReward.SoldierGold_KillerPerc;
        int value = gold * killerPerc;
        value = ViIntMath.Divide(value, 1000);
        return value;
    }

    public int GetKillerExpReward(int exp)
    {
        int killerPerc = _expReward.SoldierExp_KillerPerc;
        int value = exp * killerPerc;
        value = ViIntMath.Divide(value, 1000);
        return value;
    }

    public int GetPartGoldPerc(int count)
    {
        return _goldReward.SoldierGold_PartPercs[count - 1].Perc;
    }

    public int GetPartExpPerc(int count)
    {
        return _expReward.SoldierExp_PartPercs[count - 1].Perc;
    }

    public int GetPartGoldRadius()
    {
        return _goldReward.SoldierGold_PartRadius;
    }

    public int GetPartExpRadius()
    {
        return _expReward.SoldierExp_PartRadius;
    }
}

/// <summary>
/// 建筑(逻辑层)奖励(金币与经验)策略
/// </summary>
public class BUILDING_REWARD : RewardStrategy
{
    private SpaceRewardStruct.BuildingGoldReward _goldReward;
    private SpaceRewardStruct.BuildingExpReward _expReward;

    public BUILDING_REWARD(SpaceRewardStruct info)
    {
        _goldReward = info.BuildingGold;
        _expReward = info.BuildingExp;
    }

    /// <summary>
    /// Same split as heroes but with no streak bonus. Example: gold 1000, perc 300 and count 5 give
    /// 300000/5000 = 60.
    /// </summary>
    public int GetWholeGoldReward(int gold, int count, int continueKill)
    {
        int globalPerc = _goldReward.BuildingGold_GlobalPerc;
        int value = ViIntMath.Divide(gold * globalPerc, count * 1000);
        return value;
    }

    public int GetWholeExpReward()
    {
        return 0;
    }

    /// <summary>
    /// Buildings give no part gold: this returns 0 and GetPartGoldPerc also returns 0, yet
    /// GetPartGoldRadius still reads the gold table.
    /// </summary>
    public int GetPartGoldReward(int gold, int partPerc, int count)
    {
        return 0;
    }

    public int GetPartExpReward(int exp, int partPerc, int count)
    {
        int value = ViIntMath.Divide(exp * partPerc, count * 1000);
        return value;
    }

    public int GetKillerGoldReward(int gold, int levelSpace)
    {
        int killerPerc = _goldReward.BuildingGold_KillerPerc;
        int value = gold * killerPerc;
        value = ViIntMath.Divide(value, 1000);
        return value;
    }

    public int GetKillerExpReward(int exp)
    {
        int killerPerc = _expReward.BuildingExp_KillerPerc;
        int value = exp * killerPerc;
        value = ViIntMath.Divide(value, 1000);
        return value;
    }

    public int GetPartGoldPerc(int count)
    {
        return 0;
    }

    public int GetPartExpPerc(int count)
    {
        return _expReward.BuildingExp_PartPercs[count - 1].Perc;
    }

    public int GetPartGoldRadius()
    {
        return _goldReward.BuildingGold_PartRadius;
    }

    public int GetPartExpRadius()
    {
        return _expReward.BuildingExp_PartRadius;
    }
}

/// <summary>
/// 奖励上下文
/// </summary>
public class RewardContext
{
    /// <summary>
    /// Stays null for entity types outside 0, 1, 2, 3, 5 and 7; every getter then returns 0.
    /// </summary>
    private RewardStrategy _strategy = null;

    public RewardContext(int entityType, SpaceRewardStruct info)
    {
        switch (entityType)
        {
            case 0:
                {
                    _strategy = new HERO_REWARD(info);
                }
                break;
            case 1:
            case 2:
            case 5:
                {
                    _strategy = new SOLDIER_REWARD(info);
                }
                break;
            case 3:
            case 7:
                {
                    _strategy = new BUILDING_REWARD(info);
                }
                break;
        }
    }

    public int GetWholeGold(int gold, int count, int continueKill)
    {
        // count > 0 guards the count*1000 divisor in the whole-gold formulas.
        if (_strategy != null && count > 0)
        {
            return _strategy.GetWholeGoldReward(gold, count, continueKill);
        }
        return 0;
    }

    public int GetWholeExp()
    {
        if (_strategy != null)
        {
            return _strategy.GetWholeExpReward();
        }
        return 0;
    }

    /// <summary>
    /// The per-count percent is looked up first, then split across count receivers; the count check
    /// also keeps the count - 1 index from being -1. Example: with a table entry of 600 for count
    /// 2, gold 200 yields 60 each.
    /// </summary>
    public int GetPartGold(int gold, int count)
    {
        if (_strategy != null && count > 0)
        {
            int partPerc = _strategy.GetPartGoldPerc(count);
            return _strategy.GetPartGoldReward(gold, partPerc, count);
        }
        return 0;
    }

    public int GetPartExp(int exp, int count)
    {
        if (_strategy != null && count > 0)
        {
            int partPerc = _strategy.GetPartExpPerc(count);
            return _strategy.GetPartExpReward(exp, partPerc, count);
        }
        return 0;
    }

    /// <summary>
    /// Killer rewards need no count check because they divide only by 1000.
    /// </summary>
    public int GetKillerGold(int gold, int levelSpace)
    {
        if (_strategy != null)
        {
            return _strategy.GetKillerGoldReward(gold, levelSpace);
        }
        return 0;
    }

    public int GetKillerExp(int exp)
    {
        if (_strategy != null)
        {
            return _strategy.GetKillerExpReward(exp);
        }
        return 0;
    }

    public int GetPartGoldRadius()
    {
        if (_strategy != null)
        {
            return _strategy.GetPartGoldRadius();
        }
        return 0;
    }

    public int GetPartExpRadius()
    {
        if (_strategy != null)
        {
            return _strategy.GetPartExpRadius();
        }
        return 0;
    }
}
