using System;

/// <summary>
/// A message link to a server: length-framed messages go out through Update/UpdatePacket and come
/// in through GetIStream.
/// </summary>
public interface ViNetInterface
{
	bool IsConnected();
	void Connect(string ip, int port);
	void BeginConnect(string ip, int port, AsyncCallback requestCallback, object state);
	void EndConnect(IAsyncResult ar);
	void Close();
	void UpdatePacket();
	bool GetIStream(out ViIStream IS);
	void Update();
}
