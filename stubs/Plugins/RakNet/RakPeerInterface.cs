// Stands in for the RakNet C# binding: a UDP peer (client or server) with password connect, reliable in-order delivery and connection notices.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace RakNet
{
    /// <summary>
    /// One UDP socket. A worker thread reads datagrams, resends unacknowledged reliable messages,
    /// repeats connection requests and drops silent connections; Receive hands the results over
    /// in arrival order. Datagram: [kind byte][body]. Either end accepts incoming connections
    /// up to the Startup maximum, checking the password set by SetIncomingPassword.
    /// </summary>
    public class RakPeerInterface
    {
        /// <summary>
        /// Every datagram uses this stub's own layout, so this peer can talk only to another peer
        /// of this stub, never to a RakNet peer.
        /// </summary>
        const byte CONNECT = 1;     // [guid][password]
        const byte ACCEPT = 2;      // [guid][the requester's address as seen here]
        const byte REFUSE = 3;      // [guid][DefaultMessageIDTypes reason]
        const byte BYE = 4;
        const byte DATA = 5;        // [payload]
        const byte RELIABLE = 6;    // [uint seq][payload]
        const byte ACK = 7;         // [uint seq]
        const byte ALIVE = 8;

        /// <summary>
        /// Five tries half a second apart are fixed here, while RakNet's Connect takes the try
        /// count and interval as arguments, with twelve tries by default.
        /// </summary>
        const int CONNECT_TRIES = 5;
        const int CONNECT_INTERVAL_MS = 500;
        const int RESEND_MS = 200;
        const int KEEPALIVE_MS = 1000;
        const int TIMEOUT_MS = 10000;

        class Connection
        {
            public IPEndPoint EndPoint;
            public RakNetGUID Guid;
            public SystemAddress External;
            public uint SendSeq, RecvSeq;
            public readonly Dictionary<uint, byte[]> Unacked = new Dictionary<uint, byte[]>();
            public readonly Dictionary<uint, byte[]> Early = new Dictionary<uint, byte[]>();
            public long LastHeard, LastSent, LastResend;
        }

        class Attempt
        {
            public IPEndPoint EndPoint;
            public byte[] Request;     // the CONNECT body: the password
            public int Tries;
            public long Next;
        }

        readonly object _lock = new object();
        readonly RakNetGUID _guid;
        readonly Dictionary<IPEndPoint, Connection> _connections = new Dictionary<IPEndPoint, Connection>();
        readonly List<Attempt> _attempts = new List<Attempt>();
        readonly Queue<Packet> _received = new Queue<Packet>();
        byte[] _incomingPassword = new byte[0];
        uint _maxConnections;
        Socket _socket;
        Thread _thread;
        volatile bool _running;

        RakPeerInterface()
        {
            _guid = new RakNetGUID(BitConverter.ToUInt64(RandomNumberGenerator.GetBytes(8), 0));
        }

        public static RakPeerInterface GetInstance()
        {
            return new RakPeerInterface();
        }

        /// <summary>Tells every connection goodbye, then closes the socket.</summary>
        public static void DestroyInstance(RakPeerInterface peer)
        {
            if (peer == null || peer._socket == null) return;
            lock (peer._lock)
            {
                foreach (Connection c in peer._connections.Values) peer.SendRaw(c.EndPoint, BYE, null, 0);
                peer._connections.Clear();
                peer._attempts.Clear();
                peer._running = false;
            }
            peer._thread.Join();
            peer._socket.Close();
            peer._socket = null;
        }

        /// <summary>
        /// Only the first descriptor is bound, socketDescriptorCount is ignored and nothing is
        /// returned; RakNet binds each of the socketDescriptorCount descriptors and returns a
        /// StartupResult.
        /// </summary>
        public void Startup(uint maxConnections, SocketDescriptor socketDescriptor, uint socketDescriptorCount)
        {
            AddressFamily family = socketDescriptor.socketFamily == (short)AddressFamily.InterNetworkV6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;
            _maxConnections = maxConnections;
            _socket = new Socket(family, SocketType.Dgram, ProtocolType.Udp);
            _socket.Bind(new IPEndPoint(family == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any, socketDescriptor.port));
            _running = true;
            _thread = new Thread(Run) { IsBackground = true, Name = "RakPeer" };
            _thread.Start();
        }

        /// <summary>The password a connecting peer must give (none by default).</summary>
        public void SetIncomingPassword(string passwordData, int passwordDataLength)
        {
            lock (_lock) _incomingPassword = Password(passwordData, passwordDataLength);
        }

        /// <summary>Starts asking host:port to connect; the answer arrives as a packet from Receive.</summary>
        public ConnectionAttemptResult Connect(string host, ushort remotePort, string passwordData, int passwordDataLength)
        {
            if (_socket == null || string.IsNullOrEmpty(host) || remotePort == 0) return ConnectionAttemptResult.INVALID_PARAMETER;
            IPAddress address = null;
            try
            {
                foreach (IPAddress a in Dns.GetHostAddresses(host))
                {
                    if (a.AddressFamily == _socket.AddressFamily)
                    {
                        address = a;
                        break;
                    }
                }
            }
            catch (SocketException)
            {
            }
            if (address == null) return ConnectionAttemptResult.CANNOT_RESOLVE_DOMAIN_NAME;

            var endPoint = new IPEndPoint(address, remotePort);
            lock (_lock)
            {
                if (_connections.ContainsKey(endPoint)) return ConnectionAttemptResult.ALREADY_CONNECTED_TO_ENDPOINT;
                if (_attempts.Exists(a => a.EndPoint.Equals(endPoint))) return ConnectionAttemptResult.CONNECTION_ATTEMPT_ALREADY_IN_PROGRESS;
                _attempts.Add(new Attempt { EndPoint = endPoint, Request = Password(passwordData, passwordDataLength) });
            }
            return ConnectionAttemptResult.CONNECTION_ATTEMPT_STARTED;
        }

        public void CloseConnection(RakNetGUID target, bool sendDisconnectionNotification)
        {
            lock (_lock)
            {
                Connection c = Find(target);
                if (c == null) return;
                // The goodbye is one unacknowledged datagram, so if it is lost the other end
                // learns of the close only by timeout, unlike RakNet, which sends the
                // disconnection notification reliably.
                if (sendDisconnectionNotification) SendRaw(c.EndPoint, BYE, null, 0);
                _connections.Remove(c.EndPoint);
            }
        }

        public ConnectionState GetConnectionState(RakNetGUID guid)
        {
            lock (_lock) return Find(guid) != null ? ConnectionState.IS_CONNECTED : ConnectionState.IS_NOT_CONNECTED;
        }

        /// <summary>Sends the first length bytes to the peer with that guid, or with broadcast to every peer but it.</summary>
        public void Send(byte[] data, int length, PacketPriority priority, PacketReliability reliability, char orderingChannel, RakNetGUID systemIdentifier, bool broadcast)
        {
            // The priority and orderingChannel arguments are never read and nothing is returned,
            // whereas RakNet orders each channel separately and returns a send receipt number.
            if (length <= 0) return;
            lock (_lock)
            {
                foreach (Connection c in _connections.Values)
                {
                    bool isTarget = systemIdentifier != null && c.Guid.g == systemIdentifier.g;
                    if (isTarget == broadcast) continue;
                    if (reliability == PacketReliability.UNRELIABLE)
                    {
                        SendRaw(c.EndPoint, DATA, data, length);
                        continue;
                    }
                    // A message goes out as a single datagram with no splitting, so it must fit in
                    // one UDP datagram, unlike RakNet, which splits large messages into parts.
                    byte[] datagram = new byte[5 + length];
                    datagram[0] = RELIABLE;
                    BinaryPrimitives.WriteUInt32LittleEndian(datagram.AsSpan(1), c.SendSeq);
                    Buffer.BlockCopy(data, 0, datagram, 5, length);
                    c.Unacked[c.SendSeq++] = datagram;
                    Transmit(c.EndPoint, datagram);
                    c.LastSent = Now;
                }
            }
        }

        /// <summary>The next packet received, or null.</summary>
        public Packet Receive()
        {
            lock (_lock) return _received.Count > 0 ? _received.Dequeue() : null;
        }

        /// <summary>
        /// Does nothing, since packets are managed arrays left to the garbage collector; RakNet
        /// frees the packet's memory here.
        /// </summary>
        public void DeallocatePacket(Packet packet)
        {
        }

        /// <summary>This peer's address as the connected peer at target sees it.</summary>
        public SystemAddress GetExternalID(SystemAddress target)
        {
            lock (_lock)
            {
                Connection c;
                if (target != null && _connections.TryGetValue(target.EndPoint, out c)) return c.External;
                return new SystemAddress((IPEndPoint)_socket.LocalEndPoint);
            }
        }

        static long Now
        {
            get { return Environment.TickCount64; }
        }

        static byte[] Password(string password, int length)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(password ?? string.Empty);
            return bytes.AsSpan(0, Math.Clamp(length, 0, bytes.Length)).ToArray();
        }

        Connection Find(RakNetGUID guid)
        {
            if (guid == null) return null;
            foreach (Connection c in _connections.Values)
            {
                if (c.Guid.g == guid.g) return c;
            }
            return null;
        }

        void Transmit(IPEndPoint to, byte[] datagram)
        {
            try
            {
                _socket.SendTo(datagram, to);
            }
            catch (SocketException)
            {
                // a lost datagram: reliable ones are resent, a silent peer times out
            }
        }

        // [kind][body]; a CONNECT, ACCEPT or REFUSE carries this peer's guid before the body.
        void SendRaw(IPEndPoint to, byte kind, byte[] body, int bodyLength)
        {
            int prefix = kind == CONNECT || kind == ACCEPT || kind == REFUSE ? 8 : 0;
            byte[] datagram = new byte[1 + prefix + bodyLength];
            datagram[0] = kind;
            if (prefix == 8) BinaryPrimitives.WriteUInt64LittleEndian(datagram.AsSpan(1), _guid.g);
            if (bodyLength > 0) Buffer.BlockCopy(body, 0, datagram, 1 + prefix, bodyLength);
            Transmit(to, datagram);
            Connection c;
            if (_connections.TryGetValue(to, out c)) c.LastSent = Now;
        }

        void Notify(DefaultMessageIDTypes id, IPEndPoint from, ulong guid)
        {
            Deliver(new[] { (byte)id }, 0, 1, from, new RakNetGUID(guid));
        }

        void Deliver(byte[] buffer, int offset, int length, IPEndPoint from, RakNetGUID guid)
        {
            byte[] data = new byte[length];
            Buffer.BlockCopy(buffer, offset, data, 0, length);
            _received.Enqueue(new Packet { guid = guid, systemAddress = new SystemAddress(from), data = data, length = (uint)length });
        }

        void Run()
        {
            byte[] buffer = new byte[65536];
            while (_running)
            {
                try
                {
                    if (_socket.Poll(10000, SelectMode.SelectRead))
                    {
                        EndPoint from = new IPEndPoint(_socket.AddressFamily == AddressFamily.InterNetwork ? IPAddress.Any : IPAddress.IPv6Any, 0);
                        int n = _socket.ReceiveFrom(buffer, ref from);
                        lock (_lock) Handle((IPEndPoint)from, buffer, n);
                    }
                }
                catch (SocketException)
                {
                }
                lock (_lock) Tick();
            }
        }

        void Handle(IPEndPoint from, byte[] buffer, int n)
        {
            if (n < 1) return;
            Connection c;
            _connections.TryGetValue(from, out c);
            if (c != null) c.LastHeard = Now;
            byte kind = buffer[0];

            if (kind == CONNECT && n >= 9)
            {
                ulong guid = BinaryPrimitives.ReadUInt64LittleEndian(buffer.AsSpan(1));
                if (c != null && c.Guid.g != guid)
                {
                    SendRaw(from, REFUSE, new[] { (byte)DefaultMessageIDTypes.ID_ALREADY_CONNECTED }, 1);
                    return;
                }
                if (!buffer.AsSpan(9, n - 9).SequenceEqual(_incomingPassword))
                {
                    SendRaw(from, REFUSE, new[] { (byte)DefaultMessageIDTypes.ID_INVALID_PASSWORD }, 1);
                    return;
                }
                if (c == null)
                {
                    // The cap counts outgoing connections as well as incoming ones; RakNet accepts
                    // no incoming connection until SetMaximumIncomingConnections raises its limit
                    // from zero.
                    if (_connections.Count >= _maxConnections)
                    {
                        SendRaw(from, REFUSE, new[] { (byte)DefaultMessageIDTypes.ID_NO_FREE_INCOMING_CONNECTIONS }, 1);
                        return;
                    }
                    c = new Connection { EndPoint = from, Guid = new RakNetGUID(guid), LastHeard = Now };
                    _connections[from] = c;
                    Notify(DefaultMessageIDTypes.ID_NEW_INCOMING_CONNECTION, from, guid);
                }
                // a repeated request means the acceptance was lost: answer it again
                byte[] seen = Encoding.ASCII.GetBytes(from.ToString());
                SendRaw(from, ACCEPT, seen, seen.Length);
                return;
            }

            if ((kind == ACCEPT || kind == REFUSE) && n >= 10)
            {
                Attempt attempt = _attempts.Find(a => a.EndPoint.Equals(from));
                if (attempt == null) return;
                _attempts.Remove(attempt);
                ulong guid = BinaryPrimitives.ReadUInt64LittleEndian(buffer.AsSpan(1));
                if (kind == REFUSE)
                {
                    Notify((DefaultMessageIDTypes)buffer[9], from, guid);
                    return;
                }
                IPEndPoint external;
                IPEndPoint.TryParse(Encoding.ASCII.GetString(buffer, 9, n - 9), out external);
                c = new Connection { EndPoint = from, Guid = new RakNetGUID(guid), External = new SystemAddress(external ?? from), LastHeard = Now };
                _connections[from] = c;
                Notify(DefaultMessageIDTypes.ID_CONNECTION_REQUEST_ACCEPTED, from, guid);
                return;
            }

            if (c == null) return;
            switch (kind)
            {
                case BYE:
                    _connections.Remove(from);
                    Notify(DefaultMessageIDTypes.ID_DISCONNECTION_NOTIFICATION, from, c.Guid.g);
                    break;
                case DATA:
                    if (n > 1) Deliver(buffer, 1, n - 1, from, c.Guid);
                    break;
                case ACK:
                    if (n >= 5) c.Unacked.Remove(BinaryPrimitives.ReadUInt32LittleEndian(buffer.AsSpan(1)));
                    break;
                case RELIABLE:
                    if (n < 6) break;
                    uint seq = BinaryPrimitives.ReadUInt32LittleEndian(buffer.AsSpan(1));
                    byte[] ack = new byte[5];
                    ack[0] = ACK;
                    BinaryPrimitives.WriteUInt32LittleEndian(ack.AsSpan(1), seq);
                    Transmit(from, ack);
                    // in order: a later one waits for the gap to fill, a repeat is dropped
                    if (seq - c.RecvSeq >= int.MaxValue) break;
                    c.Early[seq] = buffer.AsSpan(5, n - 5).ToArray();
                    byte[] next;
                    while (c.Early.Remove(c.RecvSeq, out next))
                    {
                        Deliver(next, 0, next.Length, from, c.Guid);
                        c.RecvSeq++;
                    }
                    break;
            }
        }

        void Tick()
        {
            long now = Now;
            foreach (Attempt a in _attempts.ToArray())
            {
                if (now < a.Next) continue;
                if (a.Tries == CONNECT_TRIES)
                {
                    _attempts.Remove(a);
                    // The failure notice carries guid 0, where RakNet reports
                    // UNASSIGNED_RAKNET_GUID.
                    Notify(DefaultMessageIDTypes.ID_CONNECTION_ATTEMPT_FAILED, a.EndPoint, 0);
                    continue;
                }
                a.Tries++;
                a.Next = now + CONNECT_INTERVAL_MS;
                SendRaw(a.EndPoint, CONNECT, a.Request, a.Request.Length);
            }
            foreach (Connection c in new List<Connection>(_connections.Values))
            {
                if (now - c.LastHeard > TIMEOUT_MS)
                {
                    _connections.Remove(c.EndPoint);
                    Notify(DefaultMessageIDTypes.ID_CONNECTION_LOST, c.EndPoint, c.Guid.g);
                    continue;
                }
                if (c.Unacked.Count > 0 && now - c.LastResend >= RESEND_MS)
                {
                    c.LastResend = now;
                    var pending = new List<uint>(c.Unacked.Keys);
                    pending.Sort();
                    foreach (uint seq in pending) Transmit(c.EndPoint, c.Unacked[seq]);
                }
                if (now - c.LastSent >= KEEPALIVE_MS) SendRaw(c.EndPoint, ALIVE, null, 0);
            }
        }
    }
}
