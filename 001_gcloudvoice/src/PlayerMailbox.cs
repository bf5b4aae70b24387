/// <summary>
/// Mailbox component exposed through PlayerMailbox.Instance from Start until End; Start sets
/// Instance after base.Start and then raises the create event for its property type.
/// </summary>
public class PlayerMailbox : PlayerComponentEx<PlayerMailboxReceiveProperty>, ViEntity, ViRPCEntity
{
    private static PlayerMailbox _instance = null;

    public static PlayerMailbox Instance
    {
        get { return _instance; }
    }

    public void Start()
    {
        base.Start();

        _instance = this;
        CreateEvent.Invoke();
    }

    public void ClearCallback()
    {
        base.ClearCallback();
    }

    public void End()
    {
        _instance = null;
        base.End();
    }

    //--------------------------------------------------
}
