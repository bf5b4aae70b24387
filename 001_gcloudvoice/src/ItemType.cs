/// <summary>
/// Kind of a bag item (ItemStruct.Type); the ID is the item's row in the item table.
/// </summary>
public enum ItemType
{
    HERO = 0,
    SKIN,
    HERO_CHIP,
    SKIN_CHIP,
    TRY_CARD,
}
