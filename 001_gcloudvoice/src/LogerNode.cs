/// <summary>
/// 日志记录
/// </summary>
public class LogerNode
{
    public LogerNode() {
    }

    /// <summary>
    /// Replaces the writer and records the path. The previous writer is closed and disposed only
    /// when it reports isValid. Passing nulls leaves the node empty.
    /// </summary>
    public void Init(string path, StreamWriterProxy writer)
    {
        targetPath = path;
        if (streamWriter != null && streamWriter.isValid)
        {
            streamWriter.Close();
            streamWriter.Dispose();
        }
        streamWriter = writer;
    }

    private StreamWriterProxy streamWriter;

    private string targetPath;
    public string TargetPath
    {
        get { return targetPath; }
    }

    /// <summary>
    /// Keeps the reference, so a later Init can still dispose it.
    /// </summary>
    public void Close()
    {
        if(streamWriter != null)
        {
            streamWriter.Close();
        }
    }

    /// <summary>
    /// This method, Write(string) and Flush do nothing when no writer is set.
    /// </summary>
    public void Write(byte[] InBytes, int count)
    {
        if(streamWriter != null)
        {
            streamWriter.WriteBytes(InBytes, count);
        }
    }

    public void Write(string str)
    {
        if (streamWriter != null)
        {
            streamWriter.WriteLine(str);
        }
    }

    public void Flush()
    {
        if (streamWriter != null)
        {
            streamWriter.Flush();
        }
    }
}
