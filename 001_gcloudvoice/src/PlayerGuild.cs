/// <summary>
/// Guild component; Start never sets Instance, so it stays null.
/// </summary>
public class PlayerGuild : PlayerComponentEx<PlayerGuildReceiveProperty>, ViEntity, ViRPCEntity
{
    private static PlayerGuild _instance = null;

    public static PlayerGuild Instance
    {
        get { return _instance; }
    }

    public void Start()
    {
        base.Start();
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

}
