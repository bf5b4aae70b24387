/// <summary>
/// Protocol record; CountValue64PropertySerializer writes and reads its fields in this order.
/// </summary>
public struct CountValue64Property
{
    public long Count;
    public long Value;
}
