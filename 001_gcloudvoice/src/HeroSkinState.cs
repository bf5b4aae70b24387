/// <summary>
/// Ownership flags of a hero or skin in the shop and collection; the UI structs add them to one
/// mask (ViMask32.Add). The windows test the bits themselves: 1 owned, 2 free, 4 limited (a
/// trial), 8 not owned (the collection's order and marks, the hero preview's skin state), so the
/// skin flags carry the owned and not-owned bits of the hero flags beside a bit of their own.
/// </summary>
public enum HeroSkinState
{
    OwnHero = 1,
    Free = 1 << 1,
    Limit = 1 << 2,
    UnOwnHero = 1 << 3,
    OwnSkin = OwnHero | 1 << 4,
    UnOwnSkin = UnOwnHero | 1 << 5,
}
