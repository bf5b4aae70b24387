/// <summary>
/// Whether an item's spell is cast or passive (the values of SpellType).
/// </summary>
public enum SkillType
{
    Pasv = (int)SpellType.Passivity,
}
