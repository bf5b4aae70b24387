// Stands in for the RakNet C# binding: the packet, address and id types and the enums the game reads.
using System.Net;

namespace RakNet
{
    /// <summary>A peer's 64-bit id, drawn at random when the peer starts.</summary>
    public class RakNetGUID
    {
        public ulong g;

        public RakNetGUID(ulong g)
        {
            this.g = g;
        }

        public override string ToString()
        {
            return g.ToString();
        }
    }

    /// <summary>An IP address and port, written "ip|port".</summary>
    public class SystemAddress
    {
        internal readonly IPEndPoint EndPoint;

        internal SystemAddress(IPEndPoint endPoint)
        {
            EndPoint = endPoint;
        }

        public override string ToString()
        {
            return EndPoint.Address + "|" + EndPoint.Port;
        }
    }

    /// <summary>What Startup binds: the address family, and the port (0: any free one).</summary>
    public class SocketDescriptor
    {
        public short socketFamily;
        public ushort port;
    }

    /// <summary>One message received: data[0] is its id, a DefaultMessageIDTypes value or a user id.</summary>
    public class Packet
    {
        public RakNetGUID guid;
        public SystemAddress systemAddress;
        public byte[] data;
        public uint length;
    }

    /// <summary>The ids below ID_USER_PACKET_ENUM are the peer's own notices; the game's ids start there.</summary>
    public enum DefaultMessageIDTypes
    {
        ID_CONNECTED_PING = 1,
        ID_UNCONNECTED_PING,
        ID_CONNECTION_REQUEST_ACCEPTED,
        ID_CONNECTION_ATTEMPT_FAILED,
        ID_ALREADY_CONNECTED,
        ID_NEW_INCOMING_CONNECTION,
        ID_NO_FREE_INCOMING_CONNECTIONS,
        ID_DISCONNECTION_NOTIFICATION,
        ID_CONNECTION_LOST,
        ID_CONNECTION_BANNED,
        ID_INVALID_PASSWORD,
        ID_INCOMPATIBLE_PROTOCOL_VERSION,
        ID_REMOTE_DISCONNECTION_NOTIFICATION,
        ID_REMOTE_CONNECTION_LOST,
        ID_USER_PACKET_ENUM = 134,
    }

    public enum ConnectionState
    {
        IS_CONNECTED,
        IS_NOT_CONNECTED,
    }

    public enum ConnectionAttemptResult
    {
        CONNECTION_ATTEMPT_STARTED,
        INVALID_PARAMETER,
        CANNOT_RESOLVE_DOMAIN_NAME,
        ALREADY_CONNECTED_TO_ENDPOINT,
        CONNECTION_ATTEMPT_ALREADY_IN_PROGRESS,
    }

    /// <summary>Every message leaves at once, so the priority does not reorder them.</summary>
    public enum PacketPriority
    {
        IMMEDIATE_PRIORITY,
        HIGH_PRIORITY,
        LOW_PRIORITY,
    }

    /// <summary>RELIABLE and RELIABLE_ORDERED share one resent, in-order stream per connection; UNRELIABLE is sent once.</summary>
    public enum PacketReliability
    {
        UNRELIABLE,
        RELIABLE,
        RELIABLE_ORDERED,
    }
}
