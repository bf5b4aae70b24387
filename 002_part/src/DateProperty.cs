/// <summary>
/// Protocol record; DatePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct DateProperty
{
    public byte Year;
    public byte Month;
    public byte Day;
    public byte Hour;
    public byte Minute;
    public byte WeakDay;
}
