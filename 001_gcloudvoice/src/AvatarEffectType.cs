/// <summary>
/// Visual effect kinds applied to an avatar, numbered from Base at zero.
/// </summary>
public enum AvatarEffectType
{
    Base = 0,
    Stealth = 1,
    Wudi = 2,
    Shadow = 3,
    Frozen = 4,
    Rim = 5,
}
