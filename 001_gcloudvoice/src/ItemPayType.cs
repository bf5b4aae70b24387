/// <summary>
/// Currency of a price (ItemPayStruct.Type); a buy button is named after the value it pays with.
/// </summary>
public enum ItemPayType
{
    DIANQUAN = 0,
    JINBI,
    ZUANSHI,
}
