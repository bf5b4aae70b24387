/// <summary>
/// Friend-list component that publishes itself as PlayerFriendList.Instance after base.Start and
/// then raises the create event for its property type; End clears Instance before base.End.
/// </summary>
public class PlayerFriendList : PlayerComponentEx<PlayerFriendListReceiveProperty>, ViEntity, ViRPCEntity
{
    private static PlayerFriendList _instance = null;

    public static PlayerFriendList Instance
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
