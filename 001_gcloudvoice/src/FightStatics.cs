/// <summary>
/// 战斗中的统计信息
/// </summary>
public class FightStatics
{
    /// <summary>
    /// Current kill streak; AddContinutyKilled resets it to 0.
    /// </summary>
    private int _continutyKill = 0;
    /// <summary>
    /// Kept within 0..7, because the only writers, AddRewardRank and SetRewardRank, both clamp it.
    /// </summary>
    private int _rewardRank = 0;
    /// <summary>
    /// Current death streak; AddContinutyKill resets it to 0.
    /// </summary>
    private int _continutyKilled = 0;
    private int _killCount = 0;
    private int _dieCount = 0;
    private int _assistantCount = 0;
    private int _dmgTotal = 0;
    private int _dmgedTotal = 0;
    private int _goldTotal = 0;

    /// <summary>
    /// 连续击杀
    /// </summary>
    public int ContinutyKill
    {
        get { return _continutyKill; }
    }

    /// <summary>
    /// 是否产生了不死女妖的连续击杀(虽然名称定义为王者荣耀，但定义的是不死女妖的设定)
    /// </summary>
    public int RewardRank
    {
        get { return _rewardRank; }
    }

    /// <summary>
    /// 连续被杀
    /// </summary>
    public int ContinutyKilled
    {
        get { return _continutyKilled; }
    }

    /// <summary>
    /// 击杀数
    /// </summary>
    public int KillCount
    {
        get { return _killCount; }
    }

    /// <summary>
    /// 死亡数
    /// </summary>
    public int DieCount
    {
        get { return _dieCount; }
    }

    /// <summary>
    /// 助攻数
    /// </summary>
    public int AssistantCount
    {
        get { return _assistantCount; }
    }

    /// <summary>
    /// 总伤害
    /// </summary>
    public int DmgTotal
    {
        get { return _dmgTotal; }
    }

    /// <summary>
    /// 被伤害
    /// </summary>
    public int DmgedTotal
    {
        get { return _dmgedTotal; }
    }

    /// <summary>
    /// 总收入
    /// </summary>
    public int GoldTotal
    {
        get { return _goldTotal; }
    }

    /// <summary>
    /// One call records value kills. It raises the streak and the rank, ends the death streak and
    /// adds to the total. For example, rank 6 with a kill of 2 becomes 7 after the clamp.
    /// </summary>
    public void AddContinutyKill(int value)
    {
        _continutyKill += value;

        AddRewardRank(value);

        SetContinutyKilled(0);

        AddKillCount(value);
    }

    public void SetContinutyKill(int value)
    {
        _continutyKill = value;
    }

    public void AddRewardRank(int value)
    {
        _rewardRank += value;

        // Clamp examples: rank 6 plus 2 is 8 and is stored as 7; rank 1 minus 3 is -2 and is
        // stored as 0.
        _rewardRank = ViMathDefine.Clamp(_rewardRank, 0, 7);
    }

    public void SetRewardRank(int value)
    {
        _rewardRank = value;

        _rewardRank = ViMathDefine.Clamp(_rewardRank, 0, 7);
    }

    public void AddContinutyKilled(int value)
    {
        _continutyKilled += value;

        // 连续被杀会毁掉不死女王的效果
        if (_continutyKill >= 1)
        {
            AddRewardRank(-1);
        }
        else
        {
            AddRewardRank(-3);
        }

        // The reset must come after the penalty; done first, every death would take the -3 branch.
        SetContinutyKill(0);

        AddDieCount(value);
    }

    public void SetContinutyKilled(int value)
    {
        _continutyKilled = value;
    }

    public void AddKillCount(int value)
    {
        _killCount += value;
    }

    public void SetKillCount(int value)
    {
        _killCount = value;
    }

    public void AddDieCount(int value)
    {
        _dieCount += value;
    }

    public void SetDieCount(int value)
    {
        _dieCount = value;
    }

    public void AddAssistantCount(int value)
    {
        _assistantCount += value;
    }

    public void SetAssistantCount(int value)
    {
        _assistantCount = value;
    }

    /// <summary>
    /// The damage and gold totals have no setters and only accumulate.
    /// </summary>
    public void AddDmgTotal(int value)
    {
        _dmgTotal += value;
    }

    public void AddDmgedTotal(int value)
    {
        _dmgedTotal += value;
    }

    public void AddGoldTotal(int value)
    {
        _goldTotal += value;
    }
}
