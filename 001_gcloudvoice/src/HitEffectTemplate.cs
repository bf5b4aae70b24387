/// <summary>
/// Kind of a hit effect (HitEffectStruct.Template), which HitEffectManager builds; AREA is 8, as
/// HitEffectStruct.IsArea reads it.
/// </summary>
public enum HitEffectTemplate
{
    NONE = 0,
    BASE = 1,
    DAMAGE = 2,
    CLOSE_AURA_BYTYPE = 3,
    CLOSE_AURA_BYSIGN = 4,
    TRANSIT_ATTR = 5,
    TRANSPORT_TARGET = 6,
    CHARGE_TARGET = 7,
    AREA = 8,
    RADIATE = 9,
}
