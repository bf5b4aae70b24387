/// <summary>
/// Hero role bits of a hero's type mask.
/// </summary>
public enum HeroType
{
    Melee = 1,
    Cast = 1 << 1,
    Shoot = 1 << 2,
    Tera = 1 << 3,
    Assist = 1 << 4,
    Boss = 1 << 5,
}
