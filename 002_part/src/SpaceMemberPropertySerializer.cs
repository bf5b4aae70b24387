/*
 * Converts several game record types to and from three kinds of stream: a positional binary
 * stream, a string input stream whose reads report success, and a keyed string dictionary stream.
 * Each serializer class handles one record by calling ViSerializer<T> once per field in a fixed
 * order; the pointer wrapper uses ViGameSerializer<T> instead. A nested part is handed to
 * ViSerializer with its own record type, and several of those types have their own serializer
 * class here. For each kind of stream, Append and Read must visit the same fields in the same
 * order.
 */
using System;

/// <summary>
/// Handles SpaceMemberProperty. It has nine fields, starting with the nested Identification record
/// and ending with FightPower.
/// </summary>
public static class SpaceMemberPropertySerializer
{
    /// <summary>
    /// Writes the fields positionally, with no names and no length header, so a reader can recover
    /// them only by repeating this exact order and these exact types.
    /// </summary>
    public static void Append(ViOStream OS, SpaceMemberProperty value)
    {
        // Identification is written through the PlayerIdentificationProperty serializer.
        // Reordering or retyping any line here without the same change in the Read overloads
        // shifts every later field.
        ViSerializer<PlayerIdentificationProperty>.Append(OS, value.Identification);
        ViSerializer<UInt64>.Append(OS, value.CellPlayerID);
        ViSerializer<UInt64>.Append(OS, value.PartyID);
        ViSerializer<UInt64>.Append(OS, value.HeroID);
        ViSerializer<byte>.Append(OS, value.ClientState);
        ViSerializer<sbyte>.Append(OS, value.LoadProgress100);
        ViSerializer<byte>.Append(OS, value.ClientSpaceCompleted);
        ViSerializer<Int16>.Append(OS, value.Level);
        ViSerializer<Int32>.Append(OS, value.FightPower);
    }
    /// <summary>
    /// Mirror of the binary Append, and it reports no failure. value is never assigned as a whole,
    /// so every field must be read here for the out parameter to count as assigned.
    /// </summary>
    public static void Read(ViIStream IS, out SpaceMemberProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification);
        ViSerializer<UInt64>.Read(IS, out value.CellPlayerID);
        ViSerializer<UInt64>.Read(IS, out value.PartyID);
        ViSerializer<UInt64>.Read(IS, out value.HeroID);
        ViSerializer<byte>.Read(IS, out value.ClientState);
        ViSerializer<sbyte>.Read(IS, out value.LoadProgress100);
        ViSerializer<byte>.Read(IS, out value.ClientSpaceCompleted);
        ViSerializer<Int16>.Read(IS, out value.Level);
        ViSerializer<Int32>.Read(IS, out value.FightPower);
    }
    /// <summary>
    /// Reads the same nine fields from a string stream and returns false at the first field that
    /// fails. It returns true only after all nine reads succeed.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out SpaceMemberProperty value)
    {
        // The out parameter must be assigned before any early return. value therefore starts as
        // the default, and fields read before a failure stay set; for example, a failure at
        // PartyID leaves Identification and CellPlayerID filled.
        value = default(SpaceMemberProperty);
        if (!ViSerializer<PlayerIdentificationProperty>.Read(IS, out value.Identification))
        {
            return false;
        }
        if (!ViSerializer<UInt64>.Read(IS, out value.CellPlayerID))
        {
            return false;
        }
        if (!ViSerializer<UInt64>.Read(IS, out value.PartyID))
        {
            return false;
        }
        if (!ViSerializer<UInt64>.Read(IS, out value.HeroID))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.ClientState))
        {
            return false;
        }
        if (!ViSerializer<sbyte>.Read(IS, out value.LoadProgress100))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.ClientSpaceCompleted))
        {
            return false;
        }
        if (!ViSerializer<Int16>.Read(IS, out value.Level))
        {
            return false;
        }
        if (!ViSerializer<Int32>.Read(IS, out value.FightPower))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Writes each field under its own key, built from head, a dot and the field name. With head
    /// "M", Level goes under "M.Level".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, SpaceMemberProperty value)
    {
        ViSerializer<PlayerIdentificationProperty>.Append(OS, head + ".Identification", value.Identification);
        ViSerializer<UInt64>.Append(OS, head + ".CellPlayerID", value.CellPlayerID);
        ViSerializer<UInt64>.Append(OS, head + ".PartyID", value.PartyID);
        ViSerializer<UInt64>.Append(OS, head + ".HeroID", value.HeroID);
        ViSerializer<byte>.Append(OS, head + ".ClientState", value.ClientState);
        ViSerializer<sbyte>.Append(OS, head + ".LoadProgress100", value.LoadProgress100);
        ViSerializer<byte>.Append(OS, head + ".ClientSpaceCompleted", value.ClientSpaceCompleted);
        ViSerializer<Int16>.Append(OS, head + ".Level", value.Level);
        ViSerializer<Int32>.Append(OS, head + ".FightPower", value.FightPower);
    }
    /// <summary>
    /// Starts from a new instance, then reads the fields in Append's order, passing head unchanged
    /// to every field read.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out SpaceMemberProperty value)
    {
        value = new SpaceMemberProperty();
        ViSerializer<PlayerIdentificationProperty>.Read(IS, head, out value.Identification);
        ViSerializer<UInt64>.Read(IS, head, out value.CellPlayerID);
        ViSerializer<UInt64>.Read(IS, head, out value.PartyID);
        ViSerializer<UInt64>.Read(IS, head, out value.HeroID);
        ViSerializer<byte>.Read(IS, head, out value.ClientState);
        ViSerializer<sbyte>.Read(IS, head, out value.LoadProgress100);
        ViSerializer<byte>.Read(IS, head, out value.ClientSpaceCompleted);
        ViSerializer<Int16>.Read(IS, head, out value.Level);
        ViSerializer<Int32>.Read(IS, head, out value.FightPower);
    }
}
/// <summary>
/// Handles PlayerSpaceItemArrayProperty as six fixed slots, E0 to E5, each a UInt32Property. No
/// count is written, so a reader must expect exactly six.
/// </summary>
public static class PlayerSpaceItemArrayPropertySerializer
{
    /// <summary>
    /// Slots are written in index order, E0 through E5, and every slot is written whatever value it
    /// holds.
    /// </summary>
    public static void Append(ViOStream OS, PlayerSpaceItemArrayProperty value)
    {
        ViSerializer<UInt32Property>.Append(OS, value.E0);
        ViSerializer<UInt32Property>.Append(OS, value.E1);
        ViSerializer<UInt32Property>.Append(OS, value.E2);
        ViSerializer<UInt32Property>.Append(OS, value.E3);
        ViSerializer<UInt32Property>.Append(OS, value.E4);
        ViSerializer<UInt32Property>.Append(OS, value.E5);
    }
    /// <summary>
    /// Fills the six slots in the same index order, with no failure reporting.
    /// </summary>
    public static void Read(ViIStream IS, out PlayerSpaceItemArrayProperty value)
    {
        ViSerializer<UInt32Property>.Read(IS, out value.E0);
        ViSerializer<UInt32Property>.Read(IS, out value.E1);
        ViSerializer<UInt32Property>.Read(IS, out value.E2);
        ViSerializer<UInt32Property>.Read(IS, out value.E3);
        ViSerializer<UInt32Property>.Read(IS, out value.E4);
        ViSerializer<UInt32Property>.Read(IS, out value.E5);
    }
    /// <summary>
    /// Returns false at the first slot that fails. Slots after it keep the default from the first
    /// assignment.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out PlayerSpaceItemArrayProperty value)
    {
        value = default(PlayerSpaceItemArrayProperty);
        if (!ViSerializer<UInt32Property>.Read(IS, out value.E0))
        {
            return false;
        }
        if (!ViSerializer<UInt32Property>.Read(IS, out value.E1))
        {
            return false;
        }
        if (!ViSerializer<UInt32Property>.Read(IS, out value.E2))
        {
            return false;
        }
        if (!ViSerializer<UInt32Property>.Read(IS, out value.E3))
        {
            return false;
        }
        if (!ViSerializer<UInt32Property>.Read(IS, out value.E4))
        {
            return false;
        }
        if (!ViSerializer<UInt32Property>.Read(IS, out value.E5))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keys are head plus ".E" and the slot index; head "Items" gives "Items.E0" through
    /// "Items.E5".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, PlayerSpaceItemArrayProperty value)
    {
        ViSerializer<UInt32Property>.Append(OS, head + ".E0", value.E0);
        ViSerializer<UInt32Property>.Append(OS, head + ".E1", value.E1);
        ViSerializer<UInt32Property>.Append(OS, head + ".E2", value.E2);
        ViSerializer<UInt32Property>.Append(OS, head + ".E3", value.E3);
        ViSerializer<UInt32Property>.Append(OS, head + ".E4", value.E4);
        ViSerializer<UInt32Property>.Append(OS, head + ".E5", value.E5);
    }
    /// <summary>
    /// Reads all six slots in index order, passing head unchanged to each one.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out PlayerSpaceItemArrayProperty value)
    {
        value = new PlayerSpaceItemArrayProperty();
        ViSerializer<UInt32Property>.Read(IS, head, out value.E0);
        ViSerializer<UInt32Property>.Read(IS, head, out value.E1);
        ViSerializer<UInt32Property>.Read(IS, head, out value.E2);
        ViSerializer<UInt32Property>.Read(IS, head, out value.E3);
        ViSerializer<UInt32Property>.Read(IS, head, out value.E4);
        ViSerializer<UInt32Property>.Read(IS, head, out value.E5);
    }
}
/// <summary>
/// Handles PlayerGameResultMemberProperty: a Name string, a UInt32 Hero, four byte counters, four
/// UInt32 totals and the nested six-slot ItemList.
/// </summary>
public static class PlayerGameResultMemberPropertySerializer
{
    public static void Append(ViOStream OS, PlayerGameResultMemberProperty value)
    {
        // Name is the only String field and comes first. Level, KillCount, DeadCount and
        // AssistCount follow Hero and are written as byte values.
        ViSerializer<String>.Append(OS, value.Name);
        ViSerializer<UInt32>.Append(OS, value.Hero);
        ViSerializer<byte>.Append(OS, value.Level);
        ViSerializer<byte>.Append(OS, value.KillCount);
        ViSerializer<byte>.Append(OS, value.DeadCount);
        ViSerializer<byte>.Append(OS, value.AssistCount);
        ViSerializer<UInt32>.Append(OS, value.Money);
        ViSerializer<UInt32>.Append(OS, value.Dmg);
        ViSerializer<UInt32>.Append(OS, value.HeroDmg);
        ViSerializer<UInt32>.Append(OS, value.HeroDmged);
        // ItemList goes last and is written by ViSerializer for PlayerSpaceItemArrayProperty, the
        // six-slot type handled above.
        ViSerializer<PlayerSpaceItemArrayProperty>.Append(OS, value.ItemList);
    }
    /// <summary>
    /// Reads the eleven fields back in Append's order, ending with the nested item array.
    /// </summary>
    public static void Read(ViIStream IS, out PlayerGameResultMemberProperty value)
    {
        ViSerializer<String>.Read(IS, out value.Name);
        ViSerializer<UInt32>.Read(IS, out value.Hero);
        ViSerializer<byte>.Read(IS, out value.Level);
        ViSerializer<byte>.Read(IS, out value.KillCount);
        ViSerializer<byte>.Read(IS, out value.DeadCount);
        ViSerializer<byte>.Read(IS, out value.AssistCount);
        ViSerializer<UInt32>.Read(IS, out value.Money);
        ViSerializer<UInt32>.Read(IS, out value.Dmg);
        ViSerializer<UInt32>.Read(IS, out value.HeroDmg);
        ViSerializer<UInt32>.Read(IS, out value.HeroDmged);
        ViSerializer<PlayerSpaceItemArrayProperty>.Read(IS, out value.ItemList);
    }
    /// <summary>
    /// Returns false as soon as any of the eleven reads fails. A false from the ItemList read fails
    /// the whole member, even though every scalar field before it is already set.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out PlayerGameResultMemberProperty value)
    {
        value = default(PlayerGameResultMemberProperty);
        if (!ViSerializer<String>.Read(IS, out value.Name))
        {
            return false;
        }
        if (!ViSerializer<UInt32>.Read(IS, out value.Hero))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Level))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.KillCount))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.DeadCount))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.AssistCount))
        {
            return false;
        }
        if (!ViSerializer<UInt32>.Read(IS, out value.Money))
        {
            return false;
        }
        if (!ViSerializer<UInt32>.Read(IS, out value.Dmg))
        {
            return false;
        }
        if (!ViSerializer<UInt32>.Read(IS, out value.HeroDmg))
        {
            return false;
        }
        if (!ViSerializer<UInt32>.Read(IS, out value.HeroDmged))
        {
            return false;
        }
        if (!ViSerializer<PlayerSpaceItemArrayProperty>.Read(IS, out value.ItemList))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Builds every key from head; with head "P", the nested array is appended under "P.ItemList"
    /// and the name under "P.Name".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, PlayerGameResultMemberProperty value)
    {
        ViSerializer<String>.Append(OS, head + ".Name", value.Name);
        ViSerializer<UInt32>.Append(OS, head + ".Hero", value.Hero);
        ViSerializer<byte>.Append(OS, head + ".Level", value.Level);
        ViSerializer<byte>.Append(OS, head + ".KillCount", value.KillCount);
        ViSerializer<byte>.Append(OS, head + ".DeadCount", value.DeadCount);
        ViSerializer<byte>.Append(OS, head + ".AssistCount", value.AssistCount);
        ViSerializer<UInt32>.Append(OS, head + ".Money", value.Money);
        ViSerializer<UInt32>.Append(OS, head + ".Dmg", value.Dmg);
        ViSerializer<UInt32>.Append(OS, head + ".HeroDmg", value.HeroDmg);
        ViSerializer<UInt32>.Append(OS, head + ".HeroDmged", value.HeroDmged);
        ViSerializer<PlayerSpaceItemArrayProperty>.Append(OS, head + ".ItemList", value.ItemList);
    }
    /// <summary>
    /// Starts from a new instance and reads each field in order, passing head unchanged, including
    /// to the nested ItemList.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out PlayerGameResultMemberProperty value)
    {
        value = new PlayerGameResultMemberProperty();
        ViSerializer<String>.Read(IS, head, out value.Name);
        ViSerializer<UInt32>.Read(IS, head, out value.Hero);
        ViSerializer<byte>.Read(IS, head, out value.Level);
        ViSerializer<byte>.Read(IS, head, out value.KillCount);
        ViSerializer<byte>.Read(IS, head, out value.DeadCount);
        ViSerializer<byte>.Read(IS, head, out value.AssistCount);
        ViSerializer<UInt32>.Read(IS, head, out value.Money);
        ViSerializer<UInt32>.Read(IS, head, out value.Dmg);
        ViSerializer<UInt32>.Read(IS, head, out value.HeroDmg);
        ViSerializer<UInt32>.Read(IS, head, out value.HeroDmged);
        ViSerializer<PlayerSpaceItemArrayProperty>.Read(IS, head, out value.ItemList);
    }
}
/// <summary>
/// Handles PlayerGameResultMemberPropertyPtr, whose only field is Member. Member goes through
/// ViGameSerializer, not ViSerializer.
/// </summary>
public static class PlayerGameResultMemberPropertyPtrSerializer
{
    public static void Append(ViOStream OS, PlayerGameResultMemberPropertyPtr value)
    {
        // This method writes nothing besides Member, so the wrapper's stream content is whatever
        // ViGameSerializer produces for the member record.
        ViGameSerializer<PlayerGameResultMemberProperty>.Append(OS, value.Member);
    }
    public static void Read(ViIStream IS, out PlayerGameResultMemberPropertyPtr value)
    {
        ViGameSerializer<PlayerGameResultMemberProperty>.Read(IS, out value.Member);
    }
    /// <summary>
    /// The result is exactly the result of the single Member read.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out PlayerGameResultMemberPropertyPtr value)
    {
        value = default(PlayerGameResultMemberPropertyPtr);
        if (!ViGameSerializer<PlayerGameResultMemberProperty>.Read(IS, out value.Member))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// The only key used is head plus ".Member".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, PlayerGameResultMemberPropertyPtr value)
    {
        ViGameSerializer<PlayerGameResultMemberProperty>.Append(OS, head + ".Member", value.Member);
    }
    /// <summary>
    /// Starts from a new instance and reads Member with head as given.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out PlayerGameResultMemberPropertyPtr value)
    {
        value = new PlayerGameResultMemberPropertyPtr();
        ViGameSerializer<PlayerGameResultMemberProperty>.Read(IS, head, out value.Member);
    }
}
/// <summary>
/// Handles PlayerGameResultMemberArrayProperty as ten fixed slots, E0 to E9, each a pointer
/// wrapper.
/// </summary>
public static class PlayerGameResultMemberArrayPropertySerializer
{
    /// <summary>
    /// Appends all ten wrappers in index order with no count, so a reader must consume exactly ten.
    /// </summary>
    public static void Append(ViOStream OS, PlayerGameResultMemberArrayProperty value)
    {
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E0);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E1);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E2);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E3);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E4);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E5);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E6);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E7);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E8);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, value.E9);
    }
    /// <summary>
    /// Reads the ten slots in index order; slot Ek receives the k-th wrapper that was written.
    /// </summary>
    public static void Read(ViIStream IS, out PlayerGameResultMemberArrayProperty value)
    {
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E0);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E1);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E2);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E3);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E4);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E5);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E6);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E7);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E8);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E9);
    }
    /// <summary>
    /// Each slot check returns at once on failure. A failure at E4 leaves E0 to E3 read, and E5 to
    /// E9 at the default.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out PlayerGameResultMemberArrayProperty value)
    {
        value = default(PlayerGameResultMemberArrayProperty);
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E0))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E1))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E2))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E3))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E4))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E5))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E6))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E7))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E8))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, out value.E9))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keys run from head + ".E0" to head + ".E9", one for each wrapper.
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, PlayerGameResultMemberArrayProperty value)
    {
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E0", value.E0);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E1", value.E1);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E2", value.E2);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E3", value.E3);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E4", value.E4);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E5", value.E5);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E6", value.E6);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E7", value.E7);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E8", value.E8);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Append(OS, head + ".E9", value.E9);
    }
    /// <summary>
    /// Starts from a new instance and reads the ten slots with head unchanged.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out PlayerGameResultMemberArrayProperty value)
    {
        value = new PlayerGameResultMemberArrayProperty();
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E0);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E1);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E2);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E3);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E4);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E5);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E6);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E7);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E8);
        ViSerializer<PlayerGameResultMemberPropertyPtr>.Read(IS, head, out value.E9);
    }
}
/// <summary>
/// Handles GameResultProperty: a UInt32 Space, four byte fields, an Int64 Time, a byte Leader and
/// the nested ten-slot Array.
/// </summary>
public static class GameResultPropertySerializer
{
    public static void Append(ViOStream OS, GameResultProperty value)
    {
        // In the binary stream, the scalar fields are placed only by this order. Space comes
        // first, Time is the only Int64, and Leader is the last scalar.
        ViSerializer<UInt32>.Append(OS, value.Space);
        ViSerializer<byte>.Append(OS, value.Mode);
        ViSerializer<byte>.Append(OS, value.FactionCount);
        ViSerializer<byte>.Append(OS, value.FactionMemberCount);
        ViSerializer<byte>.Append(OS, value.Win);
        ViSerializer<Int64>.Append(OS, value.Time);
        ViSerializer<byte>.Append(OS, value.Leader);
        // Array is written by ViSerializer for PlayerGameResultMemberArrayProperty, the ten-slot
        // type handled above.
        ViSerializer<PlayerGameResultMemberArrayProperty>.Append(OS, value.Array);
    }
    /// <summary>
    /// Reads the eight fields in Append's order with no failure reporting.
    /// </summary>
    public static void Read(ViIStream IS, out GameResultProperty value)
    {
        ViSerializer<UInt32>.Read(IS, out value.Space);
        ViSerializer<byte>.Read(IS, out value.Mode);
        ViSerializer<byte>.Read(IS, out value.FactionCount);
        ViSerializer<byte>.Read(IS, out value.FactionMemberCount);
        ViSerializer<byte>.Read(IS, out value.Win);
        ViSerializer<Int64>.Read(IS, out value.Time);
        ViSerializer<byte>.Read(IS, out value.Leader);
        ViSerializer<PlayerGameResultMemberArrayProperty>.Read(IS, out value.Array);
    }
    /// <summary>
    /// Returns false at the first field that fails. Array is read last, so a failure there still
    /// leaves every scalar field filled.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out GameResultProperty value)
    {
        value = default(GameResultProperty);
        if (!ViSerializer<UInt32>.Read(IS, out value.Space))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Mode))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.FactionCount))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.FactionMemberCount))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Win))
        {
            return false;
        }
        if (!ViSerializer<Int64>.Read(IS, out value.Time))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Leader))
        {
            return false;
        }
        if (!ViSerializer<PlayerGameResultMemberArrayProperty>.Read(IS, out value.Array))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// With head "G", Time goes under "G.Time" and the member array under "G.Array".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, GameResultProperty value)
    {
        ViSerializer<UInt32>.Append(OS, head + ".Space", value.Space);
        ViSerializer<byte>.Append(OS, head + ".Mode", value.Mode);
        ViSerializer<byte>.Append(OS, head + ".FactionCount", value.FactionCount);
        ViSerializer<byte>.Append(OS, head + ".FactionMemberCount", value.FactionMemberCount);
        ViSerializer<byte>.Append(OS, head + ".Win", value.Win);
        ViSerializer<Int64>.Append(OS, head + ".Time", value.Time);
        ViSerializer<byte>.Append(OS, head + ".Leader", value.Leader);
        ViSerializer<PlayerGameResultMemberArrayProperty>.Append(OS, head + ".Array", value.Array);
    }
    /// <summary>
    /// Starts from a new instance and passes head unchanged to each of the eight reads.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out GameResultProperty value)
    {
        value = new GameResultProperty();
        ViSerializer<UInt32>.Read(IS, head, out value.Space);
        ViSerializer<byte>.Read(IS, head, out value.Mode);
        ViSerializer<byte>.Read(IS, head, out value.FactionCount);
        ViSerializer<byte>.Read(IS, head, out value.FactionMemberCount);
        ViSerializer<byte>.Read(IS, head, out value.Win);
        ViSerializer<Int64>.Read(IS, head, out value.Time);
        ViSerializer<byte>.Read(IS, head, out value.Leader);
        ViSerializer<PlayerGameResultMemberArrayProperty>.Read(IS, head, out value.Array);
    }
}
/// <summary>
/// Handles GoalStateProperty: an Int64 CompleteTime1970 followed by a byte State.
/// </summary>
public static class GoalStatePropertySerializer
{
    public static void Append(ViOStream OS, GoalStateProperty value)
    {
        // CompleteTime1970 comes before State, and both Read overloads rely on that order.
        ViSerializer<Int64>.Append(OS, value.CompleteTime1970);
        ViSerializer<byte>.Append(OS, value.State);
    }
    public static void Read(ViIStream IS, out GoalStateProperty value)
    {
        ViSerializer<Int64>.Read(IS, out value.CompleteTime1970);
        ViSerializer<byte>.Read(IS, out value.State);
    }
    /// <summary>
    /// Returns false if either read fails. If only State fails, CompleteTime1970 has already been
    /// set.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out GoalStateProperty value)
    {
        value = default(GoalStateProperty);
        if (!ViSerializer<Int64>.Read(IS, out value.CompleteTime1970))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.State))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keys are head + ".CompleteTime1970" and head + ".State".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, GoalStateProperty value)
    {
        ViSerializer<Int64>.Append(OS, head + ".CompleteTime1970", value.CompleteTime1970);
        ViSerializer<byte>.Append(OS, head + ".State", value.State);
    }
    public static void Read(ViStringDictionaryStream IS, String head, out GoalStateProperty value)
    {
        value = new GoalStateProperty();
        ViSerializer<Int64>.Read(IS, head, out value.CompleteTime1970);
        ViSerializer<byte>.Read(IS, head, out value.State);
    }
}
/// <summary>
/// Handles GoalStateArrayProperty as three fixed GoalStateProperty slots, E0 to E2, with no count.
/// </summary>
public static class GoalStateArrayPropertySerializer
{
    /// <summary>
    /// Writes E0, E1 and E2 in order, each through ViSerializer for GoalStateProperty.
    /// </summary>
    public static void Append(ViOStream OS, GoalStateArrayProperty value)
    {
        ViSerializer<GoalStateProperty>.Append(OS, value.E0);
        ViSerializer<GoalStateProperty>.Append(OS, value.E1);
        ViSerializer<GoalStateProperty>.Append(OS, value.E2);
    }
    public static void Read(ViIStream IS, out GoalStateArrayProperty value)
    {
        ViSerializer<GoalStateProperty>.Read(IS, out value.E0);
        ViSerializer<GoalStateProperty>.Read(IS, out value.E1);
        ViSerializer<GoalStateProperty>.Read(IS, out value.E2);
    }
    /// <summary>
    /// Returns false at the first failing slot; later slots keep the default.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out GoalStateArrayProperty value)
    {
        value = default(GoalStateArrayProperty);
        if (!ViSerializer<GoalStateProperty>.Read(IS, out value.E0))
        {
            return false;
        }
        if (!ViSerializer<GoalStateProperty>.Read(IS, out value.E1))
        {
            return false;
        }
        if (!ViSerializer<GoalStateProperty>.Read(IS, out value.E2))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keys run from head + ".E0" to head + ".E2".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, GoalStateArrayProperty value)
    {
        ViSerializer<GoalStateProperty>.Append(OS, head + ".E0", value.E0);
        ViSerializer<GoalStateProperty>.Append(OS, head + ".E1", value.E1);
        ViSerializer<GoalStateProperty>.Append(OS, head + ".E2", value.E2);
    }
    public static void Read(ViStringDictionaryStream IS, String head, out GoalStateArrayProperty value)
    {
        value = new GoalStateArrayProperty();
        ViSerializer<GoalStateProperty>.Read(IS, head, out value.E0);
        ViSerializer<GoalStateProperty>.Read(IS, head, out value.E1);
        ViSerializer<GoalStateProperty>.Read(IS, head, out value.E2);
    }
}
/// <summary>
/// Handles GoalProperty: an Int32 Value followed by the three-slot StateList.
/// </summary>
public static class GoalPropertySerializer
{
    /// <summary>
    /// Value comes before StateList, so in the binary stream the scalar precedes the three nested
    /// states.
    /// </summary>
    public static void Append(ViOStream OS, GoalProperty value)
    {
        ViSerializer<Int32>.Append(OS, value.Value);
        ViSerializer<GoalStateArrayProperty>.Append(OS, value.StateList);
    }
    public static void Read(ViIStream IS, out GoalProperty value)
    {
        ViSerializer<Int32>.Read(IS, out value.Value);
        ViSerializer<GoalStateArrayProperty>.Read(IS, out value.StateList);
    }
    /// <summary>
    /// StateList is read only after Value succeeds, and a false from either read fails the whole
    /// goal.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out GoalProperty value)
    {
        value = default(GoalProperty);
        if (!ViSerializer<Int32>.Read(IS, out value.Value))
        {
            return false;
        }
        if (!ViSerializer<GoalStateArrayProperty>.Read(IS, out value.StateList))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// With head "Goal", the keys are "Goal.Value" and "Goal.StateList".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, GoalProperty value)
    {
        ViSerializer<Int32>.Append(OS, head + ".Value", value.Value);
        ViSerializer<GoalStateArrayProperty>.Append(OS, head + ".StateList", value.StateList);
    }
    /// <summary>
    /// Starts from a new instance and reads both fields with head unchanged.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out GoalProperty value)
    {
        value = new GoalProperty();
        ViSerializer<Int32>.Read(IS, head, out value.Value);
        ViSerializer<GoalStateArrayProperty>.Read(IS, head, out value.StateList);
    }
}
/// <summary>
/// Handles GoalRewardProperty: a UInt32 ID followed by a byte Level.
/// </summary>
public static class GoalRewardPropertySerializer
{
    /// <summary>
    /// ID comes before Level, and both Read overloads use the same order.
    /// </summary>
    public static void Append(ViOStream OS, GoalRewardProperty value)
    {
        ViSerializer<UInt32>.Append(OS, value.ID);
        ViSerializer<byte>.Append(OS, value.Level);
    }
    public static void Read(ViIStream IS, out GoalRewardProperty value)
    {
        ViSerializer<UInt32>.Read(IS, out value.ID);
        ViSerializer<byte>.Read(IS, out value.Level);
    }
    /// <summary>
    /// Returns true only when both reads succeed. A failed ID read returns before Level is tried.
    /// </summary>
    public static Boolean Read(ViStringIStream IS, out GoalRewardProperty value)
    {
        value = default(GoalRewardProperty);
        if (!ViSerializer<UInt32>.Read(IS, out value.ID))
        {
            return false;
        }
        if (!ViSerializer<byte>.Read(IS, out value.Level))
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Keys are head + ".ID" and head + ".Level".
    /// </summary>
    public static void Append(ViStringDictionaryStream OS, String head, GoalRewardProperty value)
    {
        ViSerializer<UInt32>.Append(OS, head + ".ID", value.ID);
        ViSerializer<byte>.Append(OS, head + ".Level", value.Level);
    }
    /// <summary>
    /// Starts from a new instance and reads both fields with head unchanged.
    /// </summary>
    public static void Read(ViStringDictionaryStream IS, String head, out GoalRewardProperty value)
    {
        value = new GoalRewardProperty();
        ViSerializer<UInt32>.Read(IS, head, out value.ID);
        ViSerializer<byte>.Read(IS, head, out value.Level);
    }
}
