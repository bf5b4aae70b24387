/// <summary>
/// Unit events the hero AI listens to.
/// </summary>
public enum EntityEventID
{
    DAMAGED_PHYSIC = (int)UnitEvent.PhysicsDmged,
    DAMAGED_MAGIC = (int)UnitEvent.MagicDmged,
    DEAD = (int)UnitEvent.Death,
    ALIVE = (int)UnitEvent.Revival,
}
