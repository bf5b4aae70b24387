// Stands in for the game's servers: the server's end of one TCP link, in ViExternalNet's frames ([u32 length][body]).
using System;
using System.Collections;
using System.Net.Sockets;
using System.Reflection;

/// <summary>
/// An accepted client link. Messages go out as the game's ViNet writes them (ResetSendStream, OS, Update; UpdatePacket
/// sends what is queued) and come in through GetIStream. The link is down once the client closes it or a send fails.
/// </summary>
public class ServerLink : ViNet
{
    private TcpClient _client;
    private string _address;

    public ServerLink(TcpClient client)
    {
        _client = client;
        _client.NoDelay = true;
        _address = client.Client.RemoteEndPoint.ToString();
        _receiveHead = new byte[4];
        _receiver = new ViDataReceiver(RECEIVE_BYTES_SIZE);
        _connected = true;
    }

    public string Address { get { return _address; } }

    /// <summary>The value of a key in a login's content ("?userName=..&serverId=.."), or null.</summary>
    public static string Query(string content, string key)
    {
        foreach (string pair in content.TrimStart('?').Split('&'))
        {
            if (pair.StartsWith(key + "="))
            {
                return pair.Substring(key.Length + 1);
            }
        }
        return null;
    }

    /// <summary>A server message as ViRPCExecerManager reads it: [u32 space ID][u16 function ID][body].</summary>
    public void Send(ushort funcID, Action<ViOStream> body)
    {
        ResetSendStream();
        OS.Append((uint)0);
        OS.Append(funcID);
        if (body != null)
        {
            body(OS);
        }
        Update();
    }

    /// <summary>An entity entering (SELF_ENTITY_ENTER or OTHER_ENTITY_ENTER) with the properties its receive property reads.</summary>
    public void Enter(ushort funcID, ulong ID, uint packID, Action<ViOStream> properties)
    {
        Send(funcID, OS => { OS.Append(ID); OS.Append(packID); if (properties != null) properties(OS); });
    }

    /// <summary>A call of the entity's client method (its *ClientMethod number).</summary>
    public void Call(uint packID, ushort method, Action<ViOStream> arguments)
    {
        Send(method, OS => { OS.Append(packID); if (arguments != null) arguments(OS); });
    }

    /// <summary>The update of one slot of the entity's receive property: [u32 pack ID][u8 channel][u16 slot][update].</summary>
    public void UpdateProperty(uint packID, ushort slot, Action<ViOStream> update)
    {
        Send(ViRPCExecerManager.ENTITY_PROPERTY_UPDATE, OS => { OS.Append(packID); OS.Append(CHANNEL); OS.Append(slot); update(OS); });
    }

    // The channel of the updates: one that both the self and the other entities' masks hold (NetManager: 2 + 4 and 4).
    const byte CHANNEL = 2;

    /// <summary>
    /// The slot of a node of the receive property T: its place in the order T registers its nodes (RegisterTo), which
    /// numbers the slots that updates address.
    /// </summary>
    public static ushort Slot<T>(Func<T, ViReceiveDataNode> node) where T : ViReceiveProperty, new()
    {
        T property = new T();
        IList slots = (IList)typeof(ViReceiveProperty).GetField("_propertyList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(property);
        return (ushort)slots.IndexOf(node(property));
    }

    public override bool IsConnected()
    {
        return _connected;
    }

    public override void Close()
    {
        _client.Close();
        SetConnectState(false);
    }

    public override void UpdatePacket()
    {
        if (!_connected || _Cache.Length == 0)
        {
            return;
        }
        try
        {
            _client.GetStream().Write(_Cache.Cache, 0, _Cache.Length);
        }
        catch (Exception)
        {
            SetConnectState(false);
        }
        _Cache.Reset();
    }

    public override bool GetIStream(out ViIStream IS)
    {
        IS = null;
        if (!_connected)
        {
            return false;
        }
        try
        {
            Socket socket = _client.Client;
            // Readable with nothing to read: the client closed the link.
            if (socket.Available == 0)
            {
                if (socket.Poll(0, SelectMode.SelectRead))
                {
                    SetConnectState(false);
                }
                return false;
            }
            NetworkStream stream = _client.GetStream();
            if (_receiver.Size == 0)
            {
                if (socket.Available < RECEIVE_HEAD_SIZE)
                {
                    return false;
                }
                stream.ReadExactly(_receiveHead, 0, RECEIVE_HEAD_SIZE);
                _receiver.SetCompleteSize(ViBitConverter.ToUInt32(_receiveHead, 0));
            }
            if (!_receiver.IsComplete && socket.Available > 0)
            {
                _receiver.Read(stream);
            }
            if (!_receiver.IsComplete)
            {
                return false;
            }
            _IS.Init(_receiver.Data, 0, _receiver.Size);
            _receiver.Clear();
            IS = _IS;
            return true;
        }
        catch (Exception)
        {
            SetConnectState(false);
            return false;
        }
    }
}
