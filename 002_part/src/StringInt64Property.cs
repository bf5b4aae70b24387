/// <summary>
/// Protocol record; StringInt64PropertySerializer writes and reads its fields in this order.
/// </summary>
public struct StringInt64Property
{
    public string StrValue;
    public long Int64Value;
}
