/// <summary>
/// Protocol record; ActivityContentArrayPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ActivityContentArrayProperty
{
    /// <summary>
    /// Holds a fixed row of eight ActivityContentProperty values as the fields E0 to E7, with no
    /// array behind them, and the read-only indexer maps an index from 0 to 7 onto its field.
    /// </summary>
    public ActivityContentProperty E0;
    public ActivityContentProperty E1;
    public ActivityContentProperty E2;
    public ActivityContentProperty E3;
    public ActivityContentProperty E4;
    public ActivityContentProperty E5;
    public ActivityContentProperty E6;
    public ActivityContentProperty E7;

    /// <summary>
    /// Length must stay equal to the number of E fields and to the indexer's cases.
    /// </summary>
    public static readonly int Length = 8;
    public int GetLength() { return Length; }

    public ActivityContentProperty this[int index]
    {
        get
        {
            switch (index)
            {
                case 0: return E0;
                case 1: return E1;
                case 2: return E2;
                case 3: return E3;
                case 4: return E4;
                case 5: return E5;
                case 6: return E6;
                case 7: return E7;
                // An index outside 0 to 7, such as 8 or -1, logs an error and returns E0 instead
                // of throwing.
                default:
                    ViDebuger.Error("ActivityContentArrayProperty: no element " + index);
                    return E0;
            }
        }
    }
}
