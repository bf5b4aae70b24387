/// <summary>
/// Protocol record; StringInt32PropertySerializer writes and reads its fields in this order.
/// </summary>
public struct StringInt32Property
{
    public string StrValue;
    public int Int32Value;
}
