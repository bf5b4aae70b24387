/// <summary>
/// How a market item is taken (ItemMarketStruct.TakeType); the values come from the market table.
/// </summary>
public enum ItemTakeType
{
}
