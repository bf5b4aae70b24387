/// <summary>
/// Resumes the local game through CellPlayerRakNetInvoker.ContinueGame; arguments are ignored.
/// </summary>
public class ContinueLocalGameCommandHandle : CommandHandle
{
    public ContinueLocalGameCommandHandle() { }
    public void Exec(string[] paramList)
    {
        CellPlayerRakNetInvoker.ContinueGame();
    }
}
