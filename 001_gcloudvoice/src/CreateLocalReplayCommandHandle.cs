/// <summary>
/// Passes the first argument unchanged to GameClient.CreateLocalReplay to start a local replay.
/// </summary>
public class CreateLocalReplayCommandHandle : CommandHandle
{
    public CreateLocalReplayCommandHandle() { }
    public void Exec(string[] paramList)
    {
        string param = paramList[0];

        GameClient.Instance.CreateLocalReplay(param);
    }
}
