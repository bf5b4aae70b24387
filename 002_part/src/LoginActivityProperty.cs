/// <summary>
/// Protocol record; LoginActivityPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct LoginActivityProperty
{
    public uint Template;
    public long StartTime;
    public long EndTime;
    public short LoginDayCount;
    public short AccumlateLoginDayCount;
    public LoginActivitysStateArrayProperty StateList;
}
