/*
 * Base class for the transports, holding the shared framing. Messages are written into _OS after a
 * four-byte length slot. Update stamps the payload length into that slot and appends the framed
 * bytes to _Cache for the subclass to send, and SetConnectState reports disconnects.
 */
using System;

public abstract class ViNet : ViNetInterface
{
    public delegate void DeleDisconnected();
    protected DeleDisconnected DisconnectedCallback;
    protected bool _connected;
	protected static readonly int SEND_HEAD_SIZE = sizeof(int);
	/// <summary>
	/// Evaluates to zero, so the length is written at the very start of the send stream.
	/// </summary>
	protected static readonly int SEND_SIZE_OFFSET = ViNet.SEND_HEAD_SIZE - sizeof(int);
	protected static readonly int RECEIVE_HEAD_SIZE = sizeof(int);
        protected static readonly int RECEIVE_BYTES_SIZE = 1* 1024  * 1024;
        protected ViOStream _Cache = new ViOStream(ViNet.RECEIVE_BYTES_SIZE);
	protected ViOStream _OS = new ViOStream(ViNet.RECEIVE_BYTES_SIZE);
	protected ViIStream _IS = new ViIStream();
	protected byte[] _lengthBytes = new byte[4];
        public ViOStream OS { get { return _OS; } }
	protected byte[] _receiveHead;
	protected ViDataReceiver _receiver;

        protected ViNet()
        {

        }
	public virtual bool IsConnected()
	{
		return false;
	}
	public virtual void Connect(string ip, int port)
	{

	}
	public virtual void BeginConnect(string ip, int port, AsyncCallback requestCallback, object state)
	{

	}
	public virtual void EndConnect(IAsyncResult ar)
	{

	}
	public virtual void Close()
	{
		
	}
	public virtual void UpdatePacket()
	{

	}
	public virtual bool GetIStream(out ViIStream IS)
	{
            IS = null;
            return true;
	}
	/// <summary>
	/// Update never clears _OS, so without this reset the same bytes would be appended to _Cache
	/// again on the next Update.
	/// </summary>
	public void ResetSendStream()
	{
            _OS.Reset();
            _OS.Append(_lengthBytes);
	}
	public virtual void Update()
	{
            // For example, four header bytes plus ten payload bytes give a Length of 14, so 10 is
            // stored in the slot.
            ViBitConverter.GetBytes(_OS.Length - SEND_HEAD_SIZE, _lengthBytes);
            _OS._SetValue(SEND_SIZE_OFFSET, _lengthBytes, _lengthBytes.Length);
            _Cache.Append(_OS.Cache, 0, _OS.Length);
	}
        protected void SetConnectState(bool connected)
        {
            // The callback fires only on a change from connected to disconnected, so repeated
            // failures report once.
            if (!connected && _connected)
            {
                if (DisconnectedCallback != null)
                {
                    DisconnectedCallback();
                }
            }
            _connected = connected;
        }
}
