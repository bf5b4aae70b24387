/*
 * Carries the same length-prefixed packets as the TCP transport, but between a client and a server
 * in one process, through the shared ViLocalPipe singleton instead of a socket. SetClient or
 * SetServer picks which pipe node this end writes and which one it reads. Until one of them runs,
 * UpdatePacket and GetIStream do nothing. Connection state is a single shared flag, so each end
 * sees the other's Connect and Close.
 */
using System;
using System.Linq;
using System.Threading;

public class ViIntranetNet : ViNet, ViNetInterface
{
    public delegate ViOStream DeleGetOStreamCallback();
    public delegate ViIStream DeleGetIStreamCallback();
    DeleGetOStreamCallback _getOStreamCallback;
    DeleGetIStreamCallback _getIStreamCallback;
    ViCallback.Callback0 _updateStream;
    public ViIntranetNet(DeleDisconnected disconnectedCallback)
    {
        _receiveHead = new byte[4];
        _OS.Append(_lengthBytes);
        _receiver = new ViDataReceiver(RECEIVE_BYTES_SIZE);
        DisconnectedCallback = disconnectedCallback;
    }


    /// <summary>
    /// Requires ViLocalPipe.Create to have run, because the pipe singleton is dereferenced here.
    /// The client writes to the client node and reads the server node's input stream, and SetServer
    /// mirrors this.
    /// </summary>
    public void SetClient()
    {
        _updateStream = ViLocalPipe.Instance.ClientPipe.UpdateStream;
        _getOStreamCallback = ViLocalPipe.Instance.ClientPipe.GetOStream;
        _getIStreamCallback = ViLocalPipe.Instance.ServerPipe.GetIStream;
    }
    public void SetServer()
    {
        _updateStream = ViLocalPipe.Instance.ServerPipe.UpdateStream;
        _getOStreamCallback = ViLocalPipe.Instance.ServerPipe.GetOStream;
        _getIStreamCallback = ViLocalPipe.Instance.ClientPipe.GetIStream;
    }
    public override bool IsConnected()
    {
        return ViLocalPipe.Instance.Connected;
    }
    public override void Connect(string ip, int port)
    {
        ViLocalPipe.Instance.Connected = true;
    }
    /// <summary>
    /// Completes at once: the callback runs synchronously on this thread with a result that reports
    /// completion, so EndConnect has nothing to wait for.
    /// </summary>
    public override void BeginConnect(string ip, int port, AsyncCallback requestCallback, object state)
    {
        ViLocalPipe.Instance.Connected = true;
        if (requestCallback != null)
        {
            ConnectAsyncResult res = new ConnectAsyncResult();
            requestCallback(res);
        }
    }
    private class ConnectAsyncResult : IAsyncResult
    {
        public ConnectAsyncResult()
        {
        }
        public object AsyncState
        {
            get { return null; }
        }

        public System.Threading.WaitHandle AsyncWaitHandle
        {
            get { return null; }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    };
    public override void EndConnect(IAsyncResult ar)
    {

    }
    /// <summary>
    /// Clears both pipe nodes, so closing either end also drops data queued for the other.
    /// </summary>
    public override void Close()
    {
        ViLocalPipe.Instance.Reset();
        ViLocalPipe.Instance.Connected = false;
    }
    public override void UpdatePacket()
    {
        try
        {
            if (null == _getOStreamCallback)
            {
                return;
            }
            if (_Cache.Length > 0)
            {
                {
                    ViOStream ostream = _getOStreamCallback();
                    // Each flush replaces the pipe contents instead of appending, so packets the
                    // other end has not read yet are discarded.
                    ostream.Reset();
                    ostream.Append(_Cache.Cache, 0, _Cache.Length);
                }
                _Cache.Reset();
                if (_updateStream != null)
                {
                    // Points the node's input stream at the bytes just written, which makes them
                    // visible to the reading end.
                    _updateStream();
                }
            }
        }
        catch (ObjectDisposedException)
        {
            SetConnectState(false);
        }
        catch (Exception )
        {
            SetConnectState(false);
        }
    }
    public override bool GetIStream(out ViIStream IS)
    {
        try
        {
            return UpdateStream(out IS);
        }
        catch (ObjectDisposedException e)
        {
            ViDebuger.Notice(e.ToString());
            IS = null;
            SetConnectState(false);
            return false;
        }
        catch (Exception e)
        {
            ViDebuger.Notice(e.ToString());
            IS = null;
            SetConnectState(false);
            return false;
        }
    }

    bool UpdateStream(out ViIStream IS)
    {
        IS = null;
        if (null == _getIStreamCallback)
        {
            return false;
        }

        ViIStream is_ = _getIStreamCallback();
        //packet包头
        if (_receiver.Size == 0)
        {
            // Waits for a whole header. Unlike the TCP path, the body read below copies the full
            // declared size in one call and marks the packet complete.
            if (is_.RemainLength < RECEIVE_HEAD_SIZE)
            {
                return false;
            }
            SetConnectState(true);
            is_.Read(ref _receiveHead, RECEIVE_HEAD_SIZE);
            UInt32 size = ViBitConverter.ToUInt32(_receiveHead, 0);
            _receiver.SetCompleteSize(size);
        }

        _receiver.Read(is_);
        if (!_receiver.IsComplete)
        {
            return false;
        }
        _IS.Init(_receiver.Data, 0, _receiver.Size);
        _receiver.Clear();
        IS = _IS;
        return true;
    }
}
