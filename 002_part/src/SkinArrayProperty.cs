/// <summary>
/// Protocol record; SkinArrayPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct SkinArrayProperty
{
    public SkinProperty E0;
    public SkinProperty E1;
    public SkinProperty E2;
    public SkinProperty E3;
    public SkinProperty E4;
    public SkinProperty E5;

    /// <summary>
    /// Count of E0 to E5, also returned by GetLength.
    /// </summary>
    public static readonly int Length = 6;
    public int GetLength() { return Length; }

    /// <summary>
    /// Returns a copy of the SkinProperty at 0 to 5. Any other index, for example 6, logs an error
    /// and falls back to E0, so no exception reaches the caller.
    /// </summary>
    public SkinProperty this[int index]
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
                default:
                    ViDebuger.Error("SkinArrayProperty: no element " + index);
                    return E0;
            }
        }
    }
}
