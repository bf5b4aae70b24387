/// <summary>
/// Broadcasts in-game messages: Send notifies the callbacks registered on Handler under the
/// message's id, with the payload.
/// </summary>
public class GameMessageController
{
    private static GameMessageController _instance = new GameMessageController();
    public static GameMessageController Instance
    {
        get { return _instance; }
    }

    private EventHandler _handler = new EventHandler((int)GameMessageDef.Max);
    public EventHandler Handler
    {
        get { return _handler; }
    }

    public void Send(GameMessageDef message, EventParam param)
    {
        ViDebuger.Debug("GameMessage " + message);
        _handler.Notify((int)message, param);
    }
}
