/// <summary>
/// Unit event ids of the attack spell and of damage. UNKNOW_DAMAGED is raised for damage that is
/// neither physical nor magic; it is the one id past UnitEvent.Max a unit's handler holds.
/// </summary>
public enum EntityEventDef
{
    ATTACK = (int)UnitEvent.Attack_Start,
    ATTACK_END_CALL = (int)UnitEvent.Attack_End,
    ATTACK_DMG_CALL = (int)UnitEvent.Attack_Critiacl,
    PHYSICS_DAMAGED = (int)UnitEvent.PhysicsDmged,
    MAGIC_DAMAGED = (int)UnitEvent.MagicDmged,
    DMGED = (int)UnitEvent.Dmged,
    ATTACK_MISS = (int)UnitEvent.Miss,
    DESTROYED = (int)UnitEvent.Death,
    UNKNOW_DAMAGED = (int)UnitEvent.Max,
}
