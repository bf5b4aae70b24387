/// <summary>
/// Protocol record; ExchangeCountArrayPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ExchangeCountArrayProperty
{
    /// <summary>
    /// Five fixed slots. The indexer has no setter, so code writes an element through its field,
    /// such as E3.
    /// </summary>
    public UInt16Property E0;
    public UInt16Property E1;
    public UInt16Property E2;
    public UInt16Property E3;
    public UInt16Property E4;

    /// <summary>
    /// Always 5, matching E0 to E4. GetLength returns the same value through an instance.
    /// </summary>
    public static readonly int Length = 5;
    public int GetLength() { return Length; }

    public UInt16Property this[int index]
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
                // An index outside 0 to 4, such as 7 or -1, logs an error and returns E0 instead
                // of throwing.
                default:
                    ViDebuger.Error("ExchangeCountArrayProperty: no element " + index);
                    return E0;
            }
        }
    }
}
