/// <summary>
/// Property a spell's cost is taken from, as a property index. NONE in the data means the default:
/// mana for the cost value, skill energy for the energy cost (SkillSlot.GetCostType).
/// </summary>
public enum UnitProperty
{
    NONE = 0,
    MAGIC_VALUE = (int)EntityPropertyDef.MP,
    SKILL_ENERGY = (int)EntityPropertyDef.Energy,
}
