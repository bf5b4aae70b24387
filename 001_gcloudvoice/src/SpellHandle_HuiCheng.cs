/*
 * Channeled return-home spell. OnStart arms a timer for StartDuration (default 1000), announces
 * BackHomeStart, attaches effect 0 aura 0 to the caster, and registers one break callback on four
 * caster events. When the timer fires, the caster gets the end effect and is moved back to its
 * start position and yaw; after EndDuration the spell finishes with BackHomeDone. Any of the four
 * events first announces BackHomeBreak and ends the spell early. OnEnd, reached through End,
 * detaches the listeners and the timer and ends the aura.
 */
using LuaInterface;
using SimpleJson.Reflection;
using ViLib;

public class SpellHandle_HuiCheng : SpellHandleInterface
{
    AuraInterface _aura;
    EventNode _dmgedNode;
    EventNode _moveNode;
    EventNode _attackNode;
    EventNode _spellNode;
    ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_HuiCheng()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Replaces the base OnStart, so the base End-then-AttachEffect sequence does not run and only
    /// this aura is applied.
    /// </summary>
    public override void OnStart()
    {
        int durition = 0;
        GetMiscValue("StartDuration", ref durition, 1000);
        LogicTimer.Instance.SetTime(_timeNode, durition, OnBackHomeCallback);

        Caster.EventHandler.Notify(EntityEventType.BackHomeStart, null);

        _aura = AttachAuraEffect(Caster,0,0);

        // Each event gets its own node, so OnEnd can detach each one separately, though all four
        // share one callback.
        _dmgedNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnBreakCallback));
        _moveNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnBreakCallback));
        _attackNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnBreakCallback));
        _spellNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnBreakCallback));

        Caster.EventHandler.Register(EntityEventType.BeforeAttBedamaged, _dmgedNode);
        Caster.EventHandler.Register(EntityEventType.BeforeMove, _moveNode);
        Caster.EventHandler.Register(EntityEventType.AfterAttack, _attackNode);
        Caster.EventHandler.Register(EntityEventType.BeforeSpell, _spellNode);
    }

    public override void OnEnd()
    {
        _dmgedNode.Detach();
        _moveNode.Detach();
        _attackNode.Detach();
        _spellNode.Detach();

        _timeNode.Detach();

        // The aura can be null when its creation was rejected, for example by a failed probability
        // roll or immunity.
        if (_aura != null)
        {
            _aura.End();
        }
    }

    void OnBackHomeCallback(ViTimeNodeInterface node)
    {
        // The node is detached before the same timer node is re-armed below for the end phase.
        _timeNode.Detach();

        int endEffect = 3;
        GetMiscValue("EndEffect", ref endEffect, 3);
        // The end effect ID defaults to 3 when the spell data has no "EndEffect" entry.
        Caster.EntityControllor.CreateAuraEffect(endEffect, 0, true);
        Caster.EntityControllor.SetPosition(Caster.StartPosition);
        Caster.EntityControllor.SetYaw(Caster.StartYaw);

        int durition = 0;
        GetMiscValue("EndDuration", ref durition, 1000);
        LogicTimer.Instance.SetTime(_timeNode, durition, OnSkillEnd);
    }

    void OnBreakCallback(EventParam param)
    {
        Caster.EventHandler.Notify(EntityEventType.BackHomeBreak, null);
        // Ends the spell, which runs OnEnd and removes the listeners and timer, so the teleport
        // never happens.
        End();
    }

    void OnSkillEnd(ViTimeNodeInterface node)
    {
        Caster.EventHandler.Notify(EntityEventType.BackHomeDone, null);
        End();
    }
}
