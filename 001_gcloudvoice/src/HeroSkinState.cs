/// <summary>
/// Ownership flags of a hero or skin in the shop and collection; the UI structs add them to one
/// mask (ViMask32.Add), so each is its own bit.
/// </summary>
public enum HeroSkinState
{
    UnOwnHero = 1,
    OwnHero = 1 << 1,
    UnOwnSkin = 1 << 2,
    OwnSkin = 1 << 3,
    Limit = 1 << 4,
    Free = 1 << 5,
}
