using System.Text;

/// <summary>
/// A value that writes its own lines into the sync log, each prefixed with its field path.
/// </summary>
public interface ISyncLogPrint
{
    void OnPrint(string path, ref StringBuilder sb);
}
