/// <summary>
/// Holds only the INF and SUP bounds, both zero, so it defines no method ids.
/// </summary>
public enum CellRecordCellMethod
{
    INF = 0,
    SUP = 0,
}
