/// <summary>
/// Pauses the local game through CellPlayerRakNetInvoker.PauseGame; arguments are ignored.
/// </summary>
public class PauseLocalGameCommandHandle : CommandHandle
{
    public PauseLocalGameCommandHandle() { }
    public void Exec(string[] paramList)
    {
        CellPlayerRakNetInvoker.PauseGame();
    }
}
