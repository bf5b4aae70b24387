/*
 * Holds the BingNv spell handles. The passive counts timer ticks, adding 1000 MP recovery per tick
 * and granting the empowered state on the third tick. _2 hits every unit selected around the
 * target point and adds a second aura while the caster is empowered. _1 and _3 have empty hooks,
 * and the passive's damage callback has an empty body.
 */
using System;

/// <summary>
/// The tick comes after the spell's Span misc value (1000 ms by default).
/// </summary>
public class SpellHandle_BingNv_BD : SpellHandleInterface
{
    private int _span;
    /// <summary>
    /// Ticks so far; OnEnd uses it to remove the total MP recovery bonus.
    /// </summary>
    private int _refCount;

    private EventNode _dmgedNode;
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_BingNv_BD()
        : base()
    {

    }
    public override void Destroy()
    {

    }

    public override void OnStart()
    {
        GetMiscValue("Span", ref _span, 1000);
        LogicTimer.Instance.SetTime(_timeNode, _span, OnUpdate);
        _dmgedNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDmgedCallback));
        Caster.EventHandler.Register(GameEvent.E.DMGED, _dmgedNode);
    }

    public override void OnEnd()
    {
        _timeNode.Detach();
        _dmgedNode.Detach();
        // The MP recovery the ticks added is taken back.
        Caster.ModifyProperty(EntityPropertyDef.MPRecoverValue, -1000 * _refCount);
    }

    private void OnUpdate(ViTimeNodeInterface node)
    {
        _refCount++;
        // The state is granted only on the tick that makes the count exactly 3.
        if (!Caster.HasStateEx(ActionStateEx.ATTACK_STRENGTH) && _refCount == 3)
        {
            Caster.AddStateEx(ActionStateEx.ATTACK_STRENGTH);
        }

        // Only the change of 1000 is applied on each tick, so the total bonus is 1000*_refCount.
        Caster.ModifyProperty(EntityPropertyDef.MPRecoverValue, 1000);
    }
    private void OnDmgedCallback(EventParam ep)
    {
    }
}
public class SpellHandle_BingNv_1 : SpellHandleInterface
{
    public SpellHandle_BingNv_1()
        : base()
    {

    }
    public override void Destroy()
    {
    }

    public override void OnStart()
    {
    }

    public override void OnEnd()
    {
    }

}
public class SpellHandle_BingNv_2 : SpellHandleInterface
{
    public SpellHandle_BingNv_2()
        : base()
    {

    }
    public override void Destroy()
    {

    }

    public override void OnStart()
    {
        // Selection is centred on ApplyTarget.Position rather than on the caster.
        UpdateEntities(0, 0, ApplyTarget.Position);

        for (int i = 0; i < SpellSelector.EntityCount; i++)
        {
            var entity = SpellSelector.GetEntity(i);
            AttachHitEffect(entity, 0, 0);
            AttachAuraEffect(entity, 0, 0);

            // The empowered state is only read here, not cleared, so it adds the extra aura to
            // every target of this cast.
            if (Caster.HasStateEx(ActionStateEx.ATTACK_STRENGTH))
            {
                AttachAuraEffect(entity, 0, 0);
            }
        }
    }

    public override void OnEnd()
    {
    }
}
public class SpellHandle_BingNv_3 : SpellHandleInterface
{
    public SpellHandle_BingNv_3()
        : base()
    {

    }
    public override void Destroy()
    {
    }

    public override void OnStart()
    {
    }

    public override void OnEnd()
    {
    }

}
