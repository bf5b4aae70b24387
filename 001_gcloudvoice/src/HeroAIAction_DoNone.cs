/// <summary>
/// Idle placeholder with the idle weight and mask: Reset always returns false, so it never reports
/// itself eligible, and starting or ending only toggles the active flag.
/// </summary>
public class HeroAIAction_DoNone : HeroAIActionBase
{
    protected override void OnInitialize()
    {
        weight = (int)NPCHandleWeightValueConst.IDLE_BRAIN_VALUE;
        mask = (int)BrainMaskConst.IDLE;
    }

    public override void OnReset()
    {
        base.OnReset();
    }
    public override bool Reset(int iWeight)
    {
        return false;
    }
    public override void OnStart()
    {
        base.OnStart();
    }
    public override void OnEnd()
    {
        base.OnEnd();
    }

}
