/// <summary>
/// Unit kinds compared with GameUnit.Type (a UnitNature value): a player's hero, a crystal (base).
/// </summary>
public static class EntityType
{
    public const int Player = (int)UnitNature.HERO;
    public const int E_Crystal = (int)UnitNature.BASE;
}
