/// <summary>
/// Chains a link effect from the caster to the apply target unit and then on to the nearest
/// selected units, hitting one unit per link up to MaxCount hits. Hit creates the link and sets the
/// timer for _duration. OnHited ends the link, hits the current target, selects around it, and
/// either chains to the nearest unit or ends. If the caster holds SHI_BU_KE_DANG at start, the
/// slot's cooldown and cost drop by this level's values and the state is used up.
/// </summary>
public class SpellHandle_ZhouSi_LianHuanShanDian : SpellHandleInterface
{
    private static int MaxCount = 5;

    private int _count;
    private int _duration;
    private GameUnit _target;
    private EffectInterface _linkEffect;
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_ZhouSi_LianHuanShanDian()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
        this._timeNode.Detach();
        this._timeNode = null;
        ViDeleter.Destroy(this._linkEffect);
    }

    public override void OnStart()
    {
        this._target = this.ApplyTarget.Entity;

        if (this.Caster.HasStateEx(ActionStateEx.SHI_BU_KE_DANG))
        {
            this.Slot.ModifyCoolTime(-1 * this.Info.Proc.CoolTime.GetValue(this.Level));
            this.Slot.ModifyCostValue(-1 * this.Info.Proc.CostValue.GetValue(this.Level));
            this.Caster.DelStateEx(ActionStateEx.SHI_BU_KE_DANG);
        }

        this.GetMiscValue("Duration", 10, 2000, ref this._duration);
        this.Hit(this.Caster, this._target);
    }

    public override void OnEnd()
    {
        this._count = 0;
        this._target = null;
        this._timeNode.Detach();

        if (this._linkEffect != null)
        {
            this._linkEffect.End();
        }
    }

    private void Hit(GameUnit from, GameUnit to)
    {
        this._linkEffect = from.EntityControllor.CreateLinkEffect(this.Info.ID, to, this._duration);
        LogicTimer.Instance.SetTime(this._timeNode, this._duration, this.OnHited);
    }

    private void OnHited(ViTimeNodeInterface node)
    {
        if (this._linkEffect != null)
        {
            this._linkEffect.End();
        }

        this._count++;
        this.AttachHitEffect(this._target, 0, 0);
        this.UpdateEntities(0, 0, this._target);

        GameUnit target = TargetSelector.GetNearestEntity(this.SpellSelector.EntityList, this._target);

        // With MaxCount 5, the fifth OnHited has _count 5 and ends, so at most five hits occur.
        if (target != null && this._count < MaxCount)
        {
            this.Hit(this._target, target);
            // _target moves only after Hit, so the new link starts from the unit just hit.
            this._target = target;
        }
        else
        {
            this.End();
        }
    }
}
