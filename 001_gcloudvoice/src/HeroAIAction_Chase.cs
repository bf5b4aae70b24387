/*
 * Chase behaviour for a hero bot. It is eligible whenever GetTarget finds an enemy: the
 * controller's focus target is preferred, with a fallback to the nearest chaseable enemy inside
 * physical attack probe range plus body radius. Once started, it runs a self-rescheduling timer on
 * _tickTimeNode. Each step picks a target again, casts or attacks, rearms the timer with the delay
 * from ChaseObj and checks for a quick-buy item. When no target remains, it calls Reset(false) on
 * the controller, and OnEnd detaches the timer.
 */
using System.Collections.Generic;


/// <summary>
/// 跟踪大脑
/// 用于对角色智能控制
/// </summary>
public class HeroAIAction_Chase : HeroAIActionBase
{
    public static ViConstValue<int> Int32_CheckHeroCanChase = new ViConstValue<int>("Int32_CheckHeroCanChase", 11000);
    #region brain_life
    private ViTimeNode1 _tickTimeNode = new ViTimeNode1();

    protected override void OnInitialize()
    {
        weight = (int)NPCHandleWeightValueConst.CHASE_BRAIN_VALUE;
        mask = (int)BrainMaskConst.CHASE;
    }

    public override void OnReset()
    {
        base.OnReset();
    }
    #endregion

    /// <summary>
    /// 可以跟踪的对象
    /// 也有可能不能跟踪对象
    /// </summary>
    public GameUnit GetTarget()
    {
        GameUnit target = heroAIController.FocusTarget;
        if (target != null)
        {
            if (CheckHeroCanChase(target))
            {
                return target;
            }
        }
        return GetRoundEnemy();
    }

    public GameUnit GetRoundEnemy()
    {
        // The search radius adds the body radius; for example, a probe distance of 600 and a
        // radius of 100 search 700 units around the hero.
        int iRoundRadius = self.Property.PhysicsAttackProbeDist + self.BodyRadius;
        List<GameUnit> objs = Spell_Static_func.GetRoundObjs(self.Position, iRoundRadius, self, RalationMask.ALL_ENEMY);
        return Spell_Static_func.GetNearestObj_HeroFirst(objs, self.Position, CheckHeroCanChase);
    }

    /// <summary>
    /// 判断此对象技能是否可以跟踪
    /// </summary>
    private bool CheckHeroCanChase(GameUnit kGameUnit)
    {
        // A target must first be visible to this hero's faction.
        if (!GameUnit.IsViewed(kGameUnit, self.Faction))
        {
            return false;
        }

        // When this hero cannot see the target itself and the target is moving, the target is
        // dropped if one forward step would take it farther away; squared lengths avoid square
        // roots.
        if (!self.IsView(kGameUnit))
        {
            if (kGameUnit.IsMoveing())
            {
                long curDist = ViMath2D.Length2(self.Position, kGameUnit.Position);
                if (ViMath2D.Length2(self.Position, Spell_Static_func.GetFowardDir(kGameUnit) + kGameUnit.Position) > curDist)
                {
                    return false;
                }
            }
        }
        // Buildings and bases count only while IsAttackEntityState is true for them.
        if (Spell_Static_func.IsBuildingOrBase(kGameUnit))
        {
            if (!kGameUnit.IsAttackEntityState())
            {
                return false;
            }
        }

        return true;
    }

    public override bool Reset(int iWeight)
    {
        GameUnit target = GetTarget();
        return target != null;
    }

    public override void OnStart()
    {
        base.OnStart();
        // The first step runs 100 ms after start; later delays come from ChaseObj.
        heroAIController.SetTime(_tickTimeNode, 100, OnNextStep);
    }

    public void OnNextStep(ViTimeNodeInterface node)
    {
        GameUnit target = GetTarget();
        if (target == null)
        {
            heroAIController.Reset(false);
            return;
        }
        int iNextTime = ChaseObj(target);
        heroAIController.SetTime(_tickTimeNode, iNextTime, OnNextStep);
        CheckBuyItems();
    }

    /// <summary>
    /// 若目标可攻击，则进攻攻击状态
    /// 否则，跟踪
    /// </summary>
    public int ChaseObj(GameUnit target)
    {
        // The delay is 1000 after a successful spell, 500 while physical attack is disabled, and
        // 3000 after a normal attack order is issued.
        if (heroAIController.heroSpellAI.ExecSpell(target))
        {
            return 1000;
        }
        if (self.HasState(ActionState.DIS_PHYSICS_ATTACK))
        {
            return 500;
        }
        heroAIController.DoAttack(target);

        return 3000;
    }

    public void CheckBuyItems()
    {
        Hero hero = self as Hero;
        if (hero == null)
        {
            return;
        }
        int itemID = hero.GetQuickBuyItemID();
        // An item ID of zero means there is nothing to buy.
        if (itemID != 0)
        {
            heroAIController.BuyItem(itemID);
        }
    }

    public override void OnEnd()
    {
        // Detaching the timer stops a pending OnNextStep from firing after the action has ended.
        _tickTimeNode.Detach();
        base.OnEnd();
    }
}
