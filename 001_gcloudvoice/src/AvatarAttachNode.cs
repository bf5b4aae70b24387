/// <summary>
/// Attach node indices 0 to 10; TOTAL at 11 gives the number of nodes.
/// </summary>
public enum AvatarAttachNode
{
    HP_ROOT = 0,
    HP_WING = 1,
    HP_TOP = 2,
    HP_CP = 3,
    HP_RH = 4,
    HP_LH = 5,
    HP_RF = 6,
    HP_LF = 7,
    HP_WP = 8,
    HP_WP_R = 9,
    HP_WP_L = 10,
    TOTAL = 11,
}
