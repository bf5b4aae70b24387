/// <summary>
/// Bits of a spell's target relation mask: the caster itself, a ground position (bit 5, as
/// UnitSocietyMask.GROUND) and the chosen target's position. INVALID is an empty mask.
/// </summary>
public enum SelectEntityRelation
{
    INVALID = 0,
    SELF = (int)UnitSocietyMask.SELF,
    POS = (int)UnitSocietyMask.GROUND,
    TARGET = 1 << 6,
}
