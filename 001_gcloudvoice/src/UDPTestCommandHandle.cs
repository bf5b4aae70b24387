/// <summary>
/// Connects NetManager's RakNetwork to the current game room's game IP, UDP port and password; the
/// port is cast to ushort.
/// </summary>
public class UDPTestCommandHandle : CommandHandle
{
    public UDPTestCommandHandle() { }

    public void Exec(string[] paramList)
    {
        GameRoomReceiveProperty roomProperty = GameRoom.Instance.Property;

        NetManager.Instance.RakNetwork.Connect(roomProperty.GameIP, (ushort)roomProperty.GameUDPPort, roomProperty.GameUDPPassword);
    }
}
