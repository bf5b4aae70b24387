/// <summary>
/// Protocol record; GuildActivityEnterPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildActivityEnterProperty
{
    public short EnterCount;
    public short BuyCount;
}
