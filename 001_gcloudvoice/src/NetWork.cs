/*
 * Wraps one connection. Login creates a net (in-process when the address is "local", a socket
 * otherwise), starts the RPC manager on it and connects through an AsynConnector, whose result
 * comes back as ConnectCallback or NetExceptionCallback. Update0 feeds every received stream to
 * the RPC manager and Update1 updates packets; both run only while connected.
 */
using UnityEngine;
using SYVELIOClient;

public class NetWork
{
    public delegate void OnConnectCallback(ViAsynExecer loader);
    public delegate void OnDisconnectCallback();
    public delegate void OnNetExceptionCallback(ViAsynExecer loader);

    public OnConnectCallback       ConnectCallback;
    public OnDisconnectCallback    DisconnectCallback;
    public OnNetExceptionCallback  NetExceptionCallback;

    private ViNet _net;
    private AsynConnector _connector = new AsynConnector();
    private ViRPCExecerManager _RPCManager = new ViRPCExecerManager(true);
    /// <summary>
    /// True from the start of a connect until it succeeds, fails or the link drops; Login returns
    /// early while it is set, so repeated logins cannot open a second net.
    /// </summary>
    private bool _isConnecting;

    private string _loginContent = string.Empty;

    public ViNet Net
    {
        get { return _net; }
    }

    public string LoginContent
    {
        get { return _loginContent; }
    }

    public ViRPCExecerManager RPCManager
    {
        get { return _RPCManager; }
    }

    /// <summary>
    /// Calls Destroy first, so Init can be repeated on an instance that was already used.
    /// </summary>
    public void Init(ushort selfPropertyMask, ushort otherPropertyMask)
    {
        Destroy();

        _RPCManager.SELF_PROPERTY_MASK = selfPropertyMask;
        _RPCManager.OTHER_PROPERTY_MASK = otherPropertyMask;
    }

    public void Destroy()
    {
        _isConnecting = false;

        if (_net != null)
        {
            _net.Close();
            _net = null;
        }

        _RPCManager.End();

        _connector.Detach();
    }

    public void Login(string ip, int port, string loginContent)
    {
        if (_isConnecting)
        {
            return;
        }

        // The login content and net type are set only when no net exists, so a later Login on an
        // existing net keeps the first content.
        if (_net == null)
        {
            _loginContent = loginContent;

            if (ip == "local")
            {
                var localNet = new ViIntranetNet(OnDisconnect);
                localNet.SetClient();
                _net = localNet;
            }
            else
            {
                _net = new ViExternalNet(OnDisconnect);
            }

            _isConnecting = true;
            _RPCManager.Start(_net);
        }

        // If the existing net is already connected, Login does nothing more.
        if (!IsConnected())
        {
            _connector.Attach(OnConnect, OnNetException);
            _connector.Connect(_net, ip, port);
        }
    }

    private void OnConnect(ViAsynExecer loader)
    {
        _isConnecting = false;

        if (ConnectCallback != null)
        {
            ConnectCallback(loader);
        }
    }

    private void OnDisconnect()
    {
        _isConnecting = false;

        if (DisconnectCallback != null)
        {
            DisconnectCallback();
        }
    }

    /// <summary>
    /// Drops the failed net so the next Login builds a new one and calls RPCManager.Start again.
    /// </summary>
    private void OnNetException(ViAsynExecer loader)
    {
        _net.Close();
        _net = null;
        _isConnecting = false;

        if (NetExceptionCallback != null)
        {
            NetExceptionCallback(loader);
        }
    }

    private bool IsConnected()
    {
        return _net != null && _net.IsConnected();
    }

    public void Update0()
    {
        if (!IsConnected()) return;

        var IS = new ViIStream();

        var net = _net;

        // Reads every queued stream in one call, in arrival order.
        while (net.GetIStream(out IS))
        {
             _RPCManager.OnMessage(IS);
        }
    }

    public void Update1()
    {
        if (!IsConnected()) return;

        _net.UpdatePacket();
    }
}
