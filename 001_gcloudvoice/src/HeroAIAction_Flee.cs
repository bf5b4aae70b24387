/// <summary>
/// Flee behaviour with weight 8000. It becomes eligible when an enemy building is targeting this
/// hero within attack range, or when GetHPPer1000 falls below the controller's flee threshold.
/// Starting it drops the current focus and begins a timer loop on _tickTimeNode. Each step ends the
/// flee through Reset(false) once no building targets the hero and health is above
/// Int32_AI_EndFleeHPPer; otherwise the hero moves toward the controller's mySprintBuilding. OnEnd
/// stops movement and detaches the timer.
/// </summary>
public class HeroAIAction_Flee : HeroAIActionBase
{
    /// <summary>
    /// This is compared against GetHPPer1000, so with the default of 200 the flee ends once that
    /// value exceeds 200.
    /// </summary>
    public static ViConstValue<int> Int32_AI_EndFleeHPPer = new ViConstValue<int>("Int32_AI_EndFleeHPPer", 200);

    private ViTimeNode1 _tickTimeNode = new ViTimeNode1();

    protected override void OnInitialize()
    {
        weight = 8000;
        mask = (int) BrainMaskConst.FLEE;
    }

    public override void OnReset()
    {
        base.OnReset();
    }
    public override bool Reset(int iWeight)
    {
        GameUnit buildingGameUnit = GetRoundAtkMeBuilding();
        if (buildingGameUnit != null)
        {
            return true;
        }

        int percentHP = Spell_Static_func.GetHPPer1000(self);
        if (percentHP < HeroAIController.Int32_AI_FleeHpPer)
        {
            return true;
        }
        return false;
    }
    public override void OnStart()
    {
        base.OnStart();

        heroAIController.EndFocus();

        heroAIController.SetTime(_tickTimeNode, 100, OnNextStep);
    }

    public void OnNextStep(ViTimeNodeInterface node)
    {
        GameUnit buildingGameUnit = GetRoundAtkMeBuilding();

        int percentHP = Spell_Static_func.GetHPPer1000(self);

        // Both conditions must clear, so a healthy hero still flees while a building targets it.
        if (buildingGameUnit == null && percentHP > Int32_AI_EndFleeHPPer)
        {
            heroAIController.Reset(false);
            return;
        }

        // While attacking or casting, the move order is reissued every 500 ms so the retreat
        // continues once the action finishes. These two branches apply only when mySprintBuilding
        // is set.
        if (self.IsAttackEntityState() && heroAIController.mySprintBuilding != null)
        {
            MoveToPos(heroAIController.mySprintBuilding.Position, self.Property.MoveSpeed);
            heroAIController.SetTime(_tickTimeNode, 500, OnNextStep);
            return;
        }
        if (self.IsSpellState() && heroAIController.mySprintBuilding != null)
        {
            MoveToPos(heroAIController.mySprintBuilding.Position, self.Property.MoveSpeed);
            heroAIController.SetTime(_tickTimeNode, 500, OnNextStep);
            return;
        }

        // Without a sprint building, the loop only polls every 500 ms until one appears or the end
        // condition holds.
        if (heroAIController.mySprintBuilding == null)
        {
            heroAIController.SetTime(_tickTimeNode, 500, OnNextStep);
        }
        else
        {
            int time = MoveToPos(heroAIController.mySprintBuilding.Position, self.Property.MoveSpeed);
            // The next step comes after the travel estimate clamped to the range 500 to 3000; for
            // example, an estimate of 4200 becomes 3000.
            heroAIController.SetTime(_tickTimeNode, ViMathDefine.Clamp(time, 500, 3000), OnNextStep);
        }
    }
    public override void OnEnd()
    {
        StopMove();
        _tickTimeNode.Detach();
        base.OnEnd();
    }

    public GameUnit GetRoundAtkMeBuilding()
    {
        // Returns the first living, non-friendly building whose ApplyEntity is this hero and that
        // has the hero in attack range, so list order decides between several.
        foreach (EntityControllor building in EntityManage.Instance.Buildings)
        {
            if (building == null)
            {
                continue;
            }
            GameUnit unit = building.LogicEntity;
            if (self.IsFriend(unit))
            {
                continue;
            }
            if (unit.IsDead())
            {
                continue;
            }
            if (unit.ApplyEntity == self
                && unit.InAttackRange(self))
            {
                return unit;
            }
        }

        return null;
    }
}
