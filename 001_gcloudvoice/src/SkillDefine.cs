/// <summary>
/// Skill indexes of the special (attack) buttons, past the 15 unit skill slots.
/// </summary>
public enum SkillDefine
{
    SpecialSkill1 = 30,
    SpecialSkill2 = 31,
    SpecialSkill3 = 32,
}
