/// <summary>
/// Area shapes: round, rectangle and sector, with None at zero.
/// </summary>
public enum AreaType
{
    None = 0,
    ROUND = 1,
    RECT = 2,
    SECTOR = 3,
}
