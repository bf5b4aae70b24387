/// <summary>
/// Unit event ids used by the spell cooling notices and the back-home spell.
/// </summary>
public static class EntityEventType
{
    public const int BeforeMove = (int)UnitEvent.Move_Start;
    /// <summary>
    /// Same id as UnitEvent.Attack_Start, EventType.ON_ATTACK_START and EntityEventDef.ATTACK, so a
    /// handler under this name runs when an attack starts.
    /// </summary>
    public const int AfterAttack = (int)UnitEvent.Attack_Start;
    public const int BeforeSpell = (int)UnitEvent.Spell_Start;
    /// <summary>
    /// Equal to EventDefine.StartSpellCooling, so these notices and the skill bar listen for one
    /// event.
    /// </summary>
    public const int MagicCooling = (int)UnitEvent.Start_SpellCooling;
    public const int MagicCoolingDone = (int)UnitEvent.End_SpellCooling;
    public const int MagicLast = (int)UnitEvent.Start_SpellCountDown;
    public const int MagicLastDone = (int)UnitEvent.End_SpellCountDown;
    /// <summary>
    /// Same id as EventType.ON_DAMAGED and EntityEventDef.DMGED.
    /// </summary>
    public const int BeforeAttBedamaged = (int)UnitEvent.Dmged;
    public const int BackHomeStart = (int)UnitEvent.Start_BackHome;
    public const int BackHomeBreak = (int)UnitEvent.Break_BackHome;
    public const int BackHomeDone = (int)UnitEvent.End_BackHome;
}
