/*
 * Defers Flush, Close, Dispose and WriteLine to the shared BackgroundWorker singleton, which per
 * the queue comment runs them on a single background thread. They therefore execute in the order
 * they were queued, after the calling code has moved on. WriteBytes is the exception and writes to
 * the base stream on the caller's thread. The *_MT methods are the bodies of those queued
 * operations, and each skips its work when Writer is null.
 */
using Framework.Core;

/// <summary>
/// 日志记录包装类（多线程写文件）
/// </summary>
public class MTStreamWriterProxy : StreamWriterProxy
{
    public MTStreamWriterProxy(string InFilePath, bool bInCreateNew)
        : base(InFilePath, bInCreateNew)
    {
    }

    public override void Flush()
    {
        // 利用单线程后台的队列来擦处理, 避免传递参数
        Singleton<BackgroundWorker>.instance.AddBackgroudOperation(() =>{Flush_MT();});
    }

    public override void Dispose()
    {
        Singleton<BackgroundWorker>.instance.AddBackgroudOperation(() => { Dispose_MT(); });
        // Cleared at once, before the queued dispose runs, so a LogerNode that sees this writer as
        // invalid will not close and dispose it again.
        bValid = false;
    }

    public override void Close()
    {
        Singleton<BackgroundWorker>.instance.AddBackgroudOperation(() => { Close_MT(); });
    }

    public override void WriteLine(string InText)
    {
        Singleton<BackgroundWorker>.instance.AddBackgroudOperation(() => { WriteLine_MT(InText); });
    }

    // 该方法异步没有意思(外部会破坏缓冲区), 实际会产生IO, 因此不传递参数了
    public override void WriteBytes(byte[] InBytes, int count)
    {
        if (Writer != null)
        {
            Writer.BaseStream.Write(InBytes, 0, count);
        }
    }

    protected void Flush_MT()
    {
        if (Writer != null)
        {
            Writer.Flush();
        }
    }


    protected void Dispose_MT()
    {
        if (Writer != null)
        {
            Writer.Dispose();
        }
    }

    protected void Close_MT()
    {
        if (Writer != null)
        {
            Writer.Close();
        }
    }

    protected void WriteLine_MT(string InText)
    {
        if (Writer != null)
        {
            Writer.Write(InText);
            // Each queued line gets its own CRLF terminator.
            Writer.Write("\r\n");
        }
    }
}
