/*
 * Sends and receives length-prefixed packets over a TCP connection with Nagle batching turned off.
 * Outgoing data gathers in the inherited cache, and UpdatePacket writes it to the socket.
 * GetIStream pulls incoming data: it reads a four-byte length header and then the body through a
 * ViDataReceiver, which may take several calls. Any socket exception sets the connection state to
 * false, which fires the disconnect callback.
 */
using System;
using System.Net.Sockets;

public class ViExternalNet : ViNet, ViNetInterface
{
	private TcpClient _client = new TcpClient();
        public ViExternalNet(DeleDisconnected disconnectedCallback)
        {
	    _receiveHead = new byte[4];
	    // Reserves the four-byte length slot at the front of the send stream, which Update later
	    // fills in.
	    _OS.Append(_lengthBytes);
            _receiver = new ViDataReceiver(RECEIVE_BYTES_SIZE);
            _client.NoDelay = true;
            DisconnectedCallback = disconnectedCallback;
        }
        public override bool IsConnected()
	{
            return _client.Connected;
	}
	public override void Connect(string ip, int port)
	{
            _client.Connect(ip, port);
	}
	public override void BeginConnect(string ip, int port, AsyncCallback requestCallback, object state)
	{
            _client.BeginConnect(ip, port, requestCallback, state);
	}
	public override void EndConnect(IAsyncResult ar)
	{
            _client.EndConnect(ar);
	}
	public override void Close()
	{
            _client.Close();
	}
        public override void Update()
	{
            base.Update();
            UpdatePacket();
	}
	public override void UpdatePacket()
	{
            try
            {
                if (_Cache.Length > 0)
                {
                    NetworkStream netStream = _client.GetStream();
                    netStream.Write(_Cache.Cache, 0, _Cache.Length);
                    _Cache.Reset();
                }
            }
            catch (ObjectDisposedException )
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
	private bool UpdateStream(out ViIStream IS)
	{
            IS = null;
            NetworkStream netStream = _client.GetStream();
            if (_receiver.Size == 0)
            {
                // Waits until the whole header is buffered, so a partial header is never consumed.
                if (_client.Available < RECEIVE_HEAD_SIZE)
                {
                    return false;
                }
                SetConnectState(true);
                netStream.Read(_receiveHead, 0, RECEIVE_HEAD_SIZE);
                UInt32 size = ViBitConverter.ToUInt32(_receiveHead, 0);
                // A header larger than the one-megabyte buffer throws here, and GetIStream turns
                // that into a disconnect.
                _receiver.SetCompleteSize(size);
            }
            _receiver.Read(netStream);
            if (!_receiver.IsComplete)
            {
                return false;
            }
            // The returned stream reads the receiver's reused buffer, so its bytes are replaced
            // once the next packet arrives.
            _IS.Init(_receiver.Data, 0, _receiver.Size);
            _receiver.Clear();
            IS = _IS;
            return true;
	}
}
