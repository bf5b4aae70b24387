/// <summary>
/// Death behaviour: it is eligible only while the hero is dead, with an active condition taken from
/// the IS_DEAD state. On start it resets the controller's current way to the hero waypoint index
/// and otherwise only marks itself active.
/// </summary>
public class HeroAIAction_Dead : HeroAIActionBase
{
    protected override void OnInitialize()
    {
        weight = (int)NPCHandleWeightValueConst.DEAD_BRAIN_VALUE;
        mask = (int)BrainMaskConst.IDLE;
        ActiveCondition = ViSealedDB<StateConditionStruct>.GetData((int)ActionState.IS_DEAD);
    }

    public override void OnReset()
    {
        base.OnReset();
    }
    public override bool Reset(int iWeight)
    {
        if (!self.IsDead())
        {
            return false;
        }
        return true;
    }
    public override void OnStart()
    {
        heroAIController.CurrentWay = (int)RobotManage.WayPointIndex.hero;
        base.OnStart();
    }
    public override void OnEnd()
    {
        base.OnEnd();
    }

}
