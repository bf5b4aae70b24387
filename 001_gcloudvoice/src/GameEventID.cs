/// <summary>
/// Unit events of a skill slot: its spell changed, its spell went off.
/// </summary>
public enum GameEventID
{
    ENTITY_SPELLBEING = (int)UnitEvent.Spell_End,
    ENTITY_SPELLCHANGE = (int)UnitEvent.ChangeSkill,
}
