/// <summary>
/// Protocol record; PlayerSpaceItemArrayPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct PlayerSpaceItemArrayProperty
{
    public UInt32Property E0;
    public UInt32Property E1;
    public UInt32Property E2;
    public UInt32Property E3;
    public UInt32Property E4;
    public UInt32Property E5;

    /// <summary>
    /// Count of E0 to E5; GetLength returns the same number on an instance.
    /// </summary>
    public static readonly int Length = 6;
    public int GetLength() { return Length; }

    /// <summary>
    /// The indexer is read-only and returns by value: a UInt32Property copy comes back, so writing
    /// to it doesn't change the field. An index outside 0 to 5, such as 6 or -1, logs an error and
    /// yields E0 instead of throwing.
    /// </summary>
    public UInt32Property this[int index]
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
                    ViDebuger.Error("PlayerSpaceItemArrayProperty: no element " + index);
                    return E0;
            }
        }
    }
}
