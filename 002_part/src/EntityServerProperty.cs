/// <summary>
/// Protocol record; EntityServerPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct EntityServerProperty
{
    public ushort Create;
    public ushort Current;
    public long Time;
    public long Time1970;
}
