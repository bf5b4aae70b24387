/// <summary>
/// Numbered action states 0 to 10, exposed to Lua by ActionStateExWrap.
/// </summary>
public enum ActionStateEx
{
    SHI_BU_KE_DANG = 0,
    CHONG_FENG = 1,
    ATTACK_STRENGTH = 2,
    SHAPESHIFT = 3,
    RADIATE_DMG = 4,
    RESEASE_CURE = 5,
    RECEIVE_CURE = 6,
    YOUYA = 7,
    BAOZAO = 8,
    TIANSHI_MARK = 9,
    BINGNV_MARK = 10,
}
