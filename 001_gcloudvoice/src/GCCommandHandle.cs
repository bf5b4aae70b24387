/// <summary>
/// Calls ResourceManagerInstance.AsynExecGC once per command; no arguments are read.
/// </summary>
public class GCCommandHandle : CommandHandle
{
    public GCCommandHandle() { }
    public void Exec(string[] paramList)
    {
        ResourceManagerInstance.AsynExecGC();
    }
}
