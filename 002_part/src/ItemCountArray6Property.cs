/// <summary>
/// Protocol record; ItemCountArray6PropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ItemCountArray6Property
{
    /// <summary>
    /// Six fixed slots. The indexer has no setter, so code writes an element through its field,
    /// such as E5.Count.
    /// </summary>
    public ItemCountProperty E0;
    public ItemCountProperty E1;
    public ItemCountProperty E2;
    public ItemCountProperty E3;
    public ItemCountProperty E4;
    public ItemCountProperty E5;

    /// <summary>
    /// Always 6, matching E0 to E5. GetLength returns the same value through an instance.
    /// </summary>
    public static readonly int Length = 6;
    public int GetLength() { return Length; }

    /// <summary>
    /// Returns a copy of the ItemCountProperty struct, so changing the result leaves the slot
    /// unchanged.
    /// </summary>
    public ItemCountProperty this[int index]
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
                // An index outside 0 to 5, such as 6, logs an error and returns E0 instead of
                // throwing.
                default:
                    ViDebuger.Error("ItemCountArray6Property: no element " + index);
                    return E0;
            }
        }
    }
}
