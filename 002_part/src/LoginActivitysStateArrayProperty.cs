/// <summary>
/// Protocol record; LoginActivitysStateArrayPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct LoginActivitysStateArrayProperty
{
    /// <summary>
    /// Seven fixed slots, E0 to E6. The indexer only reads, so code sets an element through its
    /// field, such as E6.
    /// </summary>
    public UInt8Property E0;
    public UInt8Property E1;
    public UInt8Property E2;
    public UInt8Property E3;
    public UInt8Property E4;
    public UInt8Property E5;
    public UInt8Property E6;

    /// <summary>
    /// Always 7, matching the seven fields. GetLength returns the same value through an instance,
    /// for loops such as 0 to GetLength() - 1.
    /// </summary>
    public static readonly int Length = 7;
    public int GetLength() { return Length; }

    public UInt8Property this[int index]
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
                // An index outside 0 to 6, such as 7 or -1, logs an error and returns E0 instead
                // of throwing.
                default:
                    ViDebuger.Error("LoginActivitysStateArrayProperty: no element " + index);
                    return E0;
            }
        }
    }
}
