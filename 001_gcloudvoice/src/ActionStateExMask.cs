/// <summary>
/// Each extended state is a distinct power of two, so several can be OR-ed into one mask.
/// </summary>
public enum ActionStateExMask
{
    SHI_BU_KE_DANG = 1,
    CHONG_FENG = 2,
    ATTACK_STRENGTH = 4,
    SHAPESHIFT = 8,
    RADIATE_DMG = 16,
    RESEASE_CURE = 32,
    RECEIVE_CURE = 64,
    YOUYA = 128,
    BAOZAO = 256,
    TIANSHI_MARK = 512,
    BINGNV_MARK = 1024,
}
