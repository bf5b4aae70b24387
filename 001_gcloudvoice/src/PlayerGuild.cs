/// <summary>
/// Guild component; Start sets Instance and End clears it.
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
        _instance = this;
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
