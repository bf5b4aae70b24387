/// <summary>
/// Protocol record; PlayerGameResultMemberArrayPropertySerializer (SpaceMemberPropertySerializer.cs) writes and reads its fields in this order.
/// </summary>
public struct PlayerGameResultMemberArrayProperty
{
    /// <summary>
    /// Ten fixed slots, E0 to E9. Each holds an optional member, so unused slots can stay empty.
    /// </summary>
    public PlayerGameResultMemberPropertyPtr E0;
    public PlayerGameResultMemberPropertyPtr E1;
    public PlayerGameResultMemberPropertyPtr E2;
    public PlayerGameResultMemberPropertyPtr E3;
    public PlayerGameResultMemberPropertyPtr E4;
    public PlayerGameResultMemberPropertyPtr E5;
    public PlayerGameResultMemberPropertyPtr E6;
    public PlayerGameResultMemberPropertyPtr E7;
    public PlayerGameResultMemberPropertyPtr E8;
    public PlayerGameResultMemberPropertyPtr E9;

    /// <summary>
    /// Always 10, matching E0 to E9. GetLength returns the same value through an instance, for
    /// loops that walk every slot.
    /// </summary>
    public static readonly int Length = 10;
    public int GetLength() { return Length; }

    /// <summary>
    /// Returns a copy of the PlayerGameResultMemberPropertyPtr struct, so assigning through the
    /// result leaves the slot unchanged. To change a slot, write its field, such as E4.
    /// </summary>
    public PlayerGameResultMemberPropertyPtr this[int index]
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
                case 8: return E8;
                case 9: return E9;
                // An index outside 0 to 9, such as 10 or -1, logs through ViDebuger.Error and
                // returns E0 instead of throwing, so a caller gets the first slot's data back.
                default:
                    ViDebuger.Error("PlayerGameResultMemberArrayProperty: no element " + index);
                    return E0;
            }
        }
    }
}
