/// <summary>
/// Protocol record; HTTPGiftPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct HTTPGiftProperty
{
    public long OrderNo;
    public long CreateTime1970;
    public long ExecTime1970;
    public int Gift;
}
