/// <summary>
/// Plays an effect at the apply target's position, then after Delay hits and aura-marks the units
/// selected around that position and ends. If the caster holds SHI_BU_KE_DANG at that moment, each
/// aura's period changes to SwoonTime, the slot's cooldown is cut by CoolTime per selected hero,
/// and the state is removed.
/// </summary>
public class SpellHandle_ZhouSi_LiTingZhenJi : SpellHandleInterface
{
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_ZhouSi_LiTingZhenJi()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
        this._timeNode.Detach();
        this._timeNode = null;
    }

    public override void OnStart()
    {
        this.Caster.EntityControllor.CreateSkillEffect(this.Info.ID, this.ApplyTarget.Position);

        int delay = 0;
        this.GetMiscValue("Delay", ref delay, 1000);
        LogicTimer.Instance.SetTime(this._timeNode, delay, this.OnDelayHit);
    }

    public override void OnEnd()
    {
        this._timeNode.Detach();
    }

    private void OnDelayHit(ViTimeNodeInterface node)
    {
        this.UpdateEntities(0, 0, this.ApplyTarget.Position);

        int duration = 0;
        this.GetMiscValue("SwoonTime", ref duration, 1000);

        for (int i = 0; i < this.SpellSelector.EntityCount; i++)
        {
            GameUnit entity = this.SpellSelector.GetEntity(i);
            this.AttachHitEffect(entity, 0, 0);

            AuraInterface aura = this.AttachAuraEffect(entity, 0, 0);
            if (aura != null && this.Caster.HasStateEx(ActionStateEx.SHI_BU_KE_DANG))
            {
                aura.ModifyPeriod(duration);
            }
        }

        if (this.Caster.HasStateEx(ActionStateEx.SHI_BU_KE_DANG))
        {
            int heroCount = this.SpellSelector.GetEntityCount(UnitNature.HERO);
            int deltaCoolTime = 0;
            this.GetMiscValue("CoolTime", ref deltaCoolTime, 1000);
            // For example, 2 heroes and CoolTime 1000 cut the cooldown by 2000.
            this.Slot.ModifyCoolTime(heroCount * deltaCoolTime * -1);
            // The state is removed only after the loop, so every selected unit's aura gets the
            // changed period.
            this.Caster.DelStateEx(ActionStateEx.SHI_BU_KE_DANG);
        }

        this.End();
    }
}
