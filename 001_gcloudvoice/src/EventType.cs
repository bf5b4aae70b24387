/// <summary>
/// Event ids the spell scripts register: UNIT_EMERGE on a detector's handler, the rest on a unit's.
/// (Vi.Core.EventType, in Vi/Core/EventType.cs, names the ones the battle UI registers.)
/// </summary>
public static class EventType
{
    public const int UNIT_EMERGE = (int)Detector.Event.Emerge;
    public const int ON_ATTACK_START = (int)UnitEvent.Attack_Start;
    public const int ON_SKILL_SPELL = (int)UnitEvent.Spell_End;
    public const int ON_DAMAGE = (int)UnitEvent.Dmg;
    public const int ON_DAMAGED = (int)UnitEvent.Dmged;
    public const int Dear = (int)UnitEvent.Death;
    public const int SpellMarkChanged = (int)UnitEvent.Spell_Mark1;
}
