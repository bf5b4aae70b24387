/// <summary>
/// Holds only the INF and SUP bounds, both zero, so it defines no method ids.
/// </summary>
public enum CellGameCellMethod
{
    INF = 0,
    SUP = 0,
}
