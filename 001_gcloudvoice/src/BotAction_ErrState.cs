/*
 * Fallback action of weight 0 that keeps the default all-bits state mask, logs an error whenever
 * it is started, and sets only a restart span of 10 × Static_func.Time_Fen.
 */
using ClientCommon;

public class BotAction_ErrState : BotActionBase
{

    public BotAction_ErrState()
    {
    }

    protected override void OnInitialize()
    {
        weight = 0;
        RestartTime = 10 * Static_func.Time_Fen;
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
        ViDebuger.Error("error!! BotAction_ErrState::OnStart");
        base.OnStart();
    }

    public override void OnEnd()
    {
        base.OnEnd();
    }
}
