/// <summary>
/// Shows an aura on the caster, plus two more if the caster holds SHI_BU_KE_DANG, which is then
/// used up. It then gives RADIATE_DMG for a 3000 timer delay. The timer calls End, and OnEnd
/// removes RADIATE_DMG if present and detaches the timer.
/// </summary>
public class SpellHandle_ZhouSi_LiTingZhiNu : SpellHandleInterface
{
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_ZhouSi_LiTingZhiNu()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void OnStart()
    {
        this.AttachAuraEffect(this.Caster, 0, 0);

        if (this.Caster.HasStateEx(ActionStateEx.SHI_BU_KE_DANG))
        {
            this.AttachAuraEffect(this.Caster, 0, 1);
            this.AttachAuraEffect(this.Caster, 0, 2);
            this.Caster.DelStateEx(ActionStateEx.SHI_BU_KE_DANG);
        }
        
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
