/// <summary>
/// ViPipeNode is one direction of an in-process pipe: the writer fills an 8192-byte output stream,
/// and UpdateStream points the input stream at those bytes for the reader. ViLocalPipe holds a
/// client node, a server node and a shared connected flag as a process-wide singleton.
/// </summary>
public class ViPipeNode
{
    private static readonly int PACKET_SIZE_MAX = 8192;
    private ViOStream _OS;
    private ViIStream _IS;
    public ViPipeNode()
    {
        _OS = new ViOStream(PACKET_SIZE_MAX);
        _IS = new ViIStream();
    }
    public void Reset()
    {
        _OS.Reset();
    }
    public ViIStream GetIStream() { return _IS; }
    public ViOStream GetOStream() { return _OS; }

    public void UpdateStream()
    {
        _IS.Init(_OS.Cache, 0, _OS.Length);
    }
}
/// <summary>
/// 管道实现原先是作为外网网络缓存使用的，但是需要经过网卡转发，而且一个数据包
/// 拆成了几次发送，Server为了处理几次包，需要频繁阻塞等待，所以改成把包内容缓存起来
/// 直接通过函数调用实现网络转换，实现分布在了同一个点的任意阻塞函数将会阻塞整个框架
/// </summary>
public class ViLocalPipe
{
    static ViLocalPipe _instance = null;
    public static ViLocalPipe Instance { get { return _instance; } }
    private bool _connected;
    private ViPipeNode _clientPipe = new ViPipeNode();
    public ViPipeNode ClientPipe { get { return _clientPipe; } }
    private ViPipeNode _serverPipe = new ViPipeNode();
    public ViPipeNode ServerPipe { get { return _serverPipe; } }

    public ViLocalPipe()
    {
    }

    public bool Connected { get { return _connected; } set { _connected = value; } }

    /// <summary>
    /// The first call builds the singleton. Later calls only clear both nodes' output streams and
    /// leave Connected unchanged. Instance is null before any call.
    /// </summary>
    public static void Create()
    {
        if (_instance == null)
        {
            _instance = new ViLocalPipe();
        }
        else
        {
            _instance.Reset();
        }
    }
    public void Reset()
    {
        _clientPipe.Reset();
        _serverPipe.Reset();
    }
}
