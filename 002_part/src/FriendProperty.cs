/// <summary>
/// Protocol record; FriendPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct FriendProperty
{
    public string Name;
    public string NameAlias;
    public string Note;
    public byte State;
    public short Level;
    public ushort Icon;
}
