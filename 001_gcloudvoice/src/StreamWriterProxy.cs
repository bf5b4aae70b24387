using System.IO;
using System.Text;

/// <summary>
/// Base of the log file writers: opens the file (appending unless bInCreateNew) and holds the
/// buffers that the single-threaded writer batches its text and bytes in.
/// </summary>
public abstract class StreamWriterProxy
{
    protected const int STRING_BUFFER_SIZE_MAX = 8 * 1024;
    protected const int STREAM_BUFFER_SIZE_MAX = 64 * 1024;

    protected StreamWriter Writer;
    protected StringBuilder StringBuffer = new StringBuilder(STRING_BUFFER_SIZE_MAX);
    protected ViOStream StreamBuffer = new ViOStream(STREAM_BUFFER_SIZE_MAX);
    protected bool bValid;

    public StreamWriterProxy(string InFilePath, bool bInCreateNew)
    {
        Writer = new StreamWriter(InFilePath, !bInCreateNew, new UTF8Encoding(false));
        bValid = true;
    }

    /// <summary>
    /// True until the writer is disposed.
    /// </summary>
    public bool isValid
    {
        get { return bValid; }
    }

    public abstract void Flush();
    public abstract void Dispose();
    public abstract void Close();
    public abstract void WriteLine(string InText);
    public abstract void WriteBytes(byte[] InBytes, int count);
}
