/// <summary>
/// Unit event ids of the skill bar and of a body's route end.
/// </summary>
public static class EventDefine
{
    public const int StartSpellCooling = (int)UnitEvent.Start_SpellCooling;
    public const int EndSpellCooling = (int)UnitEvent.End_SpellCooling;
    public const int StartSpellCountDown = (int)UnitEvent.Start_SpellCountDown;
    public const int EndSpellCountDown = (int)UnitEvent.End_SpellCountDown;
    public const int MoveFinish = (int)UnitEvent.RouteMove_End;
}
