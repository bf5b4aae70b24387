/// <summary>
/// Unit event that carries a hero's spell marks (SpellMarkEventParam).
/// </summary>
public enum SkillEvent
{
    Major5 = (int)UnitEvent.Spell_Mark1,
}
