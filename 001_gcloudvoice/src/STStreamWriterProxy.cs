/// <summary>
/// 同时写文件
/// </summary>
public class STStreamWriterProxy : StreamWriterProxy
{
    public STStreamWriterProxy(string InFilePath, bool bInCreateNew)
        : base(InFilePath, bInCreateNew)
    {
    }

    /// <summary>
    /// Writes any pending bytes, then the pending text plus CRLF, and then flushes the writer. Both
    /// buffers are emptied in the process.
    /// </summary>
    public override void Flush()
    {
        if (Writer == null)
            return;

        if (base.StreamBuffer.Length > 0)
        {
            Writer.BaseStream.Write(StreamBuffer.Cache, 0, StreamBuffer.Length);
            StreamBuffer.Reset();
        }

        if (StringLength > 0)
        {
            Writer.Write(StringBuffer.ToString());
            Writer.Write("\r\n");
            StringLength = 0;
            StringBuilderCache.Clear(StringBuffer);
        }

        Writer.Flush();
    }

    public override void Dispose()
    {
        if (Writer != null)
        {
            // Pending buffers are written first so that nothing is lost when the writer is
            // disposed. Close does the same below.
            if (StringLength > 0 || StreamBuffer.Length > 0)
                Flush();
            Writer.Dispose();
        }
    }

    public override void Close()
    {
        if (Writer != null)
        {
            if (StringLength > 0 || StreamBuffer.Length > 0)
                Flush();
            Writer.Close();
        }
    }

    /// <summary>
    /// Appends text to the buffer without a separator. Texts added between flushes therefore end up
    /// on one line, with a CRLF only at flush or overflow. If a maximum of 100 holds 90 characters
    /// and 20 more arrive, the 90 are written with a CRLF and the buffer restarts with the new 20.
    /// </summary>
    public override void WriteLine(string InText)
    {
        if (Writer == null)
            return;

        if(StringLength + InText.Length > STRING_BUFFER_SIZE_MAX)
        {
            Writer.Write(StringBuffer.ToString());
            Writer.Write("\r\n");
            StringBuilderCache.Clear(StringBuffer);
            StringBuffer.Append(InText);
            StringLength = InText.Length;
        }
        else
        {
            StringBuffer.Append(InText);
            StringLength += InText.Length;
        }
    }

    public override void WriteBytes(byte[] InBytes, int count)
    {
        if (Writer == null)
            return;

        // Space left in the byte buffer. When count does not fit, the buffered bytes are written
        // out and the buffer restarts with the new bytes.
        int remain = STREAM_BUFFER_SIZE_MAX - StreamBuffer.Length;
        if(remain >= count)
        {
            StreamBuffer.Append(InBytes, 0, count);
        }
        else
        {
            Writer.BaseStream.Write(StreamBuffer.Cache, 0, StreamBuffer.Length);
            StreamBuffer.Reset();
            StreamBuffer.Append(InBytes, 0, count);
        }
    }

    /// <summary>
    /// Character count of StringBuffer, used for the overflow check and reset to 0 whenever the
    /// text is written out.
    /// </summary>
    int StringLength;
}
