/// <summary>
/// Unit event ids the hero spell scripts register.
/// </summary>
public class GameEvent
{
    public static class E
    {
        public const int ATTACK = (int)UnitEvent.Attack_Critiacl;
        public const int DMGED = (int)UnitEvent.Dmged;
        public const int DEATH = (int)UnitEvent.Death;
    }
}
