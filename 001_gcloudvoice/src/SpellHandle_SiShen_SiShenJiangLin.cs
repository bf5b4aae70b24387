/// <summary>
/// Plays an effect on the caster facing its yaw and gives the caster the RADIATE_DMG extended state
/// for a 3000 delay on LogicTimer. The timer calls End, and OnEnd removes the state if it is still
/// there and detaches the timer so it cannot fire later.
/// </summary>
public class SpellHandle_SiShen_SiShenJiangLin : SpellHandleInterface
{
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_SiShen_SiShenJiangLin()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void OnStart()
    {
        this.AttachEffect(0, 0, 0, this.Caster.Yaw);
        this.Caster.AddStateEx(ActionStateEx.RADIATE_DMG);
        LogicTimer.Instance.SetTime(this._timeNode, 3000, new ViTimeNode1.Callback(this.OnSpellEnd));
    }

    public override void OnEnd()
    {
        if (this.Caster.HasStateEx(ActionStateEx.RADIATE_DMG))
        {
            this.Caster.DelStateEx(ActionStateEx.RADIATE_DMG);
        }
        this._timeNode.Detach();
    }

    private void OnSpellEnd(ViTimeNodeInterface node)
    {
        this.End();
    }
}
