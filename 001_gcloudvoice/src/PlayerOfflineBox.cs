/// <summary>
/// Offline box component; Start sets Instance.
/// </summary>
public class PlayerOfflineBox : PlayerComponentEx<PlayerOfflineBoxReceiveProperty>, ViEntity, ViRPCEntity
{
    private static PlayerOfflineBox _instance = null;

    public static PlayerOfflineBox Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Unlike the friend-list and mailbox components, Start raises no create event after setting
    /// the instance.
    /// </summary>
    public void Start()
    {
        base.Start();
        _instance = this;
    }

    public void ClearCallback()
    {
        base.ClearCallback();
    }

    public void End()
    {
        // Instance is already null again when base teardown runs.
        _instance = null;
        base.End();
    }
}
