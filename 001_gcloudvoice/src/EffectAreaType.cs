/// <summary>
/// Area type of a spell effect's selector; NONE selects no area.
/// </summary>
public enum EffectAreaType
{
    NONE = (int)AreaType.None,
}
