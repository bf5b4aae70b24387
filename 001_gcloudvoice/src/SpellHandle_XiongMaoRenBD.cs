/// <summary>
/// Listens for damage taken by the caster from OnStart until OnEnd. Each time, it shows an aura on
/// the caster, refreshes the selector around the caster, and moves part of the damage value from
/// the nearest selected unit's HP to the caster's HP.
/// </summary>
public class SpellHandle_XiongMaoRenBD : SpellHandleInterface
{
    private EventNode _dmgedNode;

    public SpellHandle_XiongMaoRenBD()
    {
    }

    public override void Destroy()
    {
    }

    public override void OnStart()
    {
        this.OnRegisterEvent();
    }

    public override void OnEnd()
    {
        this._dmgedNode.Detach();
    }

    private void OnRegisterEvent()
    {
        this._dmgedNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDmgedCallback));
        this.Caster.EventHandler.Register(EventType.ON_DAMAGED, this._dmgedNode);
    }

    private void OnDmgedCallback(EventParam ep)
    {
        DmgedEventParam param = ep as DmgedEventParam;
        this.AttachAuraEffect(this.Caster, 0, 0);
        this.UpdateEntities(0, 0, this.Caster);

        GameUnit target = TargetSelector.GetNearestEntity(this.SpellSelector.EntityList, this.Caster);
        if (target == null)
        {
            return;
        }

        // The same amount, ViFactor.tenth times the damage value truncated by .integer, is taken
        // from the target and given to the caster.
        target.Property._hp.ModifyValue(-1 * (ViFactor.tenth * param.Value).integer);
        this.Caster.Property._hp.ModifyValue((ViFactor.tenth * param.Value).integer);
    }
}
