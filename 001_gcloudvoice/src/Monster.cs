/*
 * Monster units register a handler for event 17 on entering a space and detach it on leaving. Each
 * such event opens the auto-attack detector, and entering the idle state closes it again.
 */
using System;

public class Monster : GameUnit
{
    private EventNode _dmgedEventNode;

    public Monster()
    {

    }

    public override void OnEnterSpace(ViSpace space)
    {
        base.OnEnterSpace(space);

        _dmgedEventNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDmgedEventCallback));
        this.EventHandler.Register(17, _dmgedEventNode);

        this.EntityControllor.SetName("Monster" + this.ID);
    }

    public override void OnLeaveSpace(ViSpace space)
    {
        base.OnLeaveSpace(space);

        _dmgedEventNode.Detach();
    }

    public override void OnEnterIdleState()
    {
        this.CloseAutoAtkDetector();
    }

    public void OnDmgedEventCallback(EventParam ep)
    {
        this.OpenAutoAtkDetector();
    }
}
