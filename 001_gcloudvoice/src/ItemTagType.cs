/// <summary>
/// Shelf tag of a market item (ItemMarketStruct.TagType); 0 is no tag.
/// </summary>
public enum ItemTagType
{
    NEW_PRODUCT = 1,
    DISCOUNT,
    SPECIAL_DISCOUNT,
}
