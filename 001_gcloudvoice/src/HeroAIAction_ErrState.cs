/// <summary>
/// Error fallback with the error weight and mask: Reset always returns true, and starting it logs
/// an error before the normal activation.
/// </summary>
public class HeroAIAction_ErrState : HeroAIActionBase
{
    protected override void OnInitialize()
    {
        weight = (int)NPCHandleWeightValueConst.ERROR_BRAIN_VALUE;
        mask = (int)BrainMaskConst.ERROR;
    }

    public override void OnReset()
    {
        base.OnReset();
    }

    public override bool Reset(int iWeight)
    {
        return true;
    }

    public override void OnStart()
    {
        ViDebuger.Error("error!! HeroAIAction_ErrState::OnStart");
        base.OnStart();
    }
    public override void OnEnd()
    {
        base.OnEnd();
    }

}
