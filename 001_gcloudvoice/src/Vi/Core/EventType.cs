namespace Vi.Core
{
    /// <summary>
    /// Unit event ids the battle UI registers on the player's unit.
    /// </summary>
    public static class EventType
    {
        public const int EntityEvent_ChangeSpell = (int)UnitEvent.ChangeSkill;
        public const int EntityEvent_UpgradeSpell = (int)UnitEvent.Skill_Upgrade;
        public const int EntityEvent_GameCritical = (int)UnitEvent.GameStatics_Change;
    }
}
