/*
 * Holds one RakNet peer for a single UDP connection to the cell server. Init starts the peer and
 * Connect begins an attempt. Update must be called to pump received packets, because it is the
 * only place that raises the connect, disconnect and message callbacks. A failed attempt or a
 * reconnect arms a timer that keeps retrying with the stored host, port and password until a
 * connection is accepted or Disconnect stops it. Send writes to the peer when connected and, in
 * offline and replay games, to the local CellPlayer RPC instead.
 */
using UnityEngine;
using System.Net.Sockets;
using RakNet;

public class RakNetWork
{
    public delegate void OnConnectCallback();
    public delegate void OnDisconnectCallback();
    public delegate void OnMessageCallback(RakNet.Packet packet);

    public OnConnectCallback ConnectCallback;
    public OnDisconnectCallback DisconnectCallback;
    public OnMessageCallback MessageCallback;

    RakNetGUID _guid;
    ushort _port;
    string _host;
    string _password;
    /// <summary>
    /// _active is set when the connection request is accepted and cleared on disconnect or by
    /// Disconnect; Send and the retry timer both check it.
    /// </summary>
    bool _active;
    RakPeerInterface _peer;
    ViTimeNode1 _timeNode = new ViTimeNode1();

    public RakNetGUID GUID
    {
        get { return _guid; }
    }

    public void Init()
    {
        // Starts the peer with at most 8 connections and one IPv4 socket descriptor, then
        // registers this link with CellPlayerRakNetInvoker; Destroy undoes both.
        _peer = RakPeerInterface.GetInstance();
        SocketDescriptor desc = new SocketDescriptor();
        desc.socketFamily = (short)AddressFamily.InterNetwork;
        _peer.Startup(8, desc, 1);

        CellPlayerRakNetInvoker.SetNetWork(this);
    }

    public void Destroy()
    {
        _timeNode.Detach();

        RakPeerInterface.DestroyInstance(_peer);
        CellPlayerRakNetInvoker.SetNetWork(null);
        _peer = null;
    }

    public bool IsConnected
    {
        get
        {
            // _guid is assigned only in OnConnect.
            return _peer.GetConnectionState(_guid) == ConnectionState.IS_CONNECTED;
        }
    }

    /// <summary>
    /// Stops any pending retry first, so the timer cannot reconnect after an explicit disconnect.
    /// </summary>
    public void Disconnect()
    {
        _timeNode.Detach();

        if (_active)
        {
            _peer.CloseConnection(_guid, true);
            _active = false;
        }
    }

    /// <summary>
    /// Host, port and password are stored first because the retry timer reconnects with them.
    /// </summary>
    public void Connect(string host, ushort port, string password)
    {
        _host = host;
        _port = port;
        _password = password;

        // A live connection is closed, and the new attempt waits for the timer so the host can
        // drop the old one; without a live connection the attempt starts at once.
        if (_active && IsConnected)
        {
            Disconnect();

            Reconnect();
        }
        else
        {
            ConnectionAttemptResult ret = _peer.Connect(host, port, password, password.Length);

            ViDebuger.Notice("Connect host: " + host + " port: " + port + " ret:" + ret);
        }
    }

    /// <summary>
    /// Schedules OnTimeConnectCallback after 1000 on the visual timer, using the single time node
    /// that OnConnect and Disconnect detach.
    /// </summary>
    public void Reconnect()
    {
        //wait for host to timeout
        VisualTimer.Instance.SetTime(_timeNode, 1000, OnTimeConnectCallback);
    }

    public void Send(byte[] buff, int length, PacketPriority priority, PacketReliability reliability)
    {
        // '\0' is the ordering channel, and the packet goes only to the connected guid rather than
        // being broadcast.
        if (_active)
        {
            _peer.Send(buff, length, priority, reliability, '\0', _guid, false);
        }
        else if ((GameClient.Instance.IsOffline || GameClient.Instance.IsReplay) && CellPlayer.Instance != null && CellPlayer.Instance.RPC.Active)
        {
            // Offline and replay games have no RakNet link: the local server reads the message as a
            // call of the CellPlayer, [u16 message id][u64 entity id][payload] (LocalServer.OnMessage).
            ViRPCInvoker rpc = CellPlayer.Instance.RPC;
            rpc.ResetSendStream();
            // The first byte of the buffer, the game message id, is widened to a ushort, and the
            // remaining bytes follow. For example, a 9-byte buffer becomes a 2-byte id, the 8-byte
            // entity id and 8 payload bytes. When neither branch applies, the message is dropped.
            rpc.OS.Append((ushort)buff[0]);
            rpc.OS.Append(CellPlayer.Instance.ID);
            rpc.OS.Append(buff, 1, length - 1);
            rpc.SendMessage();
        }
    }

    /// <summary>
    /// Tries to connect only while inactive, then always re-arms itself, so it fires every 1000
    /// until OnConnect or Disconnect detaches the node.
    /// </summary>
    void OnTimeConnectCallback(ViTimeNodeInterface node)
    {
        if (!_active)
        {
            ViDebuger.Notice("Connect host: " + _host + " port: " + _port);

            _peer.Connect(_host, _port, _password, _password.Length);
        } 

        VisualTimer.Instance.SetTime(_timeNode, 1000, OnTimeConnectCallback);
    }

    /// <summary>
    /// Records the server's guid, which Send, IsConnected and Disconnect use, and stops the retry
    /// timer.
    /// </summary>
    void OnConnect(Packet packet)
    {
        _active = true;
        _timeNode.Detach();
        _guid = packet.guid;

        if (ConnectCallback != null)
        {
            ConnectCallback();
        }
    }

    void OnDisconnect(Packet packet)
    {
        _active = false;

        if (DisconnectCallback != null)
        {
            DisconnectCallback();
        }
    }

    void OnMessage(Packet packet)
    {
        if (MessageCallback != null)
        {
            MessageCallback(packet);
        }
    }

    /// <summary>
    /// Drains every packet received since the last call; the first byte of each is the RakNet
    /// message id. Each packet is deallocated after handling, so MessageCallback must not keep a
    /// reference to it.
    /// </summary>
    public void Update()
    {
        if (_peer == null) return;

        Packet packet = _peer.Receive();
        DefaultMessageIDTypes packetIdentifier;
        while (packet != null)
        {
            packetIdentifier = (DefaultMessageIDTypes)packet.data[0];
            switch (packetIdentifier)
            {
                case DefaultMessageIDTypes.ID_DISCONNECTION_NOTIFICATION:
                    // Connection lost normally
                    ViDebuger.Notice("ID_DISCONNECTION_NOTIFICATION");
                    OnDisconnect(packet);
                    break;
                case DefaultMessageIDTypes.ID_ALREADY_CONNECTED:
                    ViDebuger.Warning("ID_ALREADY_CONNECTED with guid " + packet.guid);
                    break;
                case DefaultMessageIDTypes.ID_INCOMPATIBLE_PROTOCOL_VERSION:
                    ViDebuger.Warning("ID_INCOMPATIBLE_PROTOCOL_VERSION ");
                    break;
                case DefaultMessageIDTypes.ID_REMOTE_DISCONNECTION_NOTIFICATION: // Server telling the clients of another client disconnecting gracefully.  You can manually broadcast this in a peer to peer enviroment if you want.
                    ViDebuger.Warning("ID_REMOTE_DISCONNECTION_NOTIFICATION ");
                    break;
                case DefaultMessageIDTypes.ID_REMOTE_CONNECTION_LOST: // Server telling the clients of another client disconnecting forcefully.  You can manually broadcast this in a peer to peer enviroment if you want.
                    ViDebuger.Warning("ID_REMOTE_CONNECTION_LOST");
                    break;
                case DefaultMessageIDTypes.ID_CONNECTION_BANNED: // Banned from this server
                    ViDebuger.Warning("We are banned from this server.");
                    break;
                // A failed attempt starts the timed retry loop, while a lost or closed connection
                // only clears _active and is not retried here.
                case DefaultMessageIDTypes.ID_CONNECTION_ATTEMPT_FAILED:
                    ViDebuger.Warning("Connection attempt failed ");
                    Reconnect();
                    break;
                case DefaultMessageIDTypes.ID_NO_FREE_INCOMING_CONNECTIONS:
                    // Sorry, the server is full.  I don't do anything here but
                    // A real app should tell the user
                    ViDebuger.Warning("Server is full ");
                    break;
                case DefaultMessageIDTypes.ID_INVALID_PASSWORD:
                    ViDebuger.Warning("ID_INVALID_PASSWORD");
                    break;
                case DefaultMessageIDTypes.ID_CONNECTION_LOST:
                    // Couldn't deliver a reliable packet - i.e. the other system was abnormally
                    // terminated
                    ViDebuger.Notice("ID_CONNECTION_LOST");
                    OnDisconnect(packet);
                    break;
                case DefaultMessageIDTypes.ID_CONNECTION_REQUEST_ACCEPTED:
                    {
                        ViDebuger.Notice("ID_CONNECTION_REQUEST_ACCEPTED to %s " + packet.systemAddress.ToString() +
                            "with GUID "  +
                            packet.guid.ToString());
                        ViDebuger.Notice("My external address is:" + _peer.GetExternalID(packet.systemAddress).ToString());
                        OnConnect(packet);
                        break;
                    }
                case DefaultMessageIDTypes.ID_CONNECTED_PING:
                case DefaultMessageIDTypes.ID_UNCONNECTED_PING:
                    {
                        break;
                    }
                // Anything not listed, including game messages, goes to MessageCallback; ids below
                // ID_USER_PACKET_ENUM belong to RakNet itself and are also logged as untreated.
                default:
                    OnMessage(packet);

                    if (packetIdentifier < DefaultMessageIDTypes.ID_USER_PACKET_ENUM)
                    {
                        ViDebuger.Notice("untreated message: " + packetIdentifier);
                    }
                    break;
            }
            _peer.DeallocatePacket(packet);
            packet = _peer.Receive();
        }
    }
}
