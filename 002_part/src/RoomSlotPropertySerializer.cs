/*
 * Serializes a RoomSlotProperty as Pos (UInt16), PlayerID (UInt32), Name (String) and Icon
 * (UInt16), in that fixed order. It uses a binary pair, a fallible string parse and a keyed
 * dictionary pair. Since the types differ slot by slot, each reader must repeat the writer's type
 * for each position as well as its order.
 */
using System;

public static class RoomSlotPropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, RoomSlotProperty value)
	{
		ViSerializer<UInt16>.Append(OS, value.Pos);
		ViSerializer<UInt32>.Append(OS, value.PlayerID);
		ViSerializer<String>.Append(OS, value.Name);
		ViSerializer<UInt16>.Append(OS, value.Icon);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out RoomSlotProperty value)
	{
		ViSerializer<UInt16>.Read(IS, out value.Pos);
		ViSerializer<UInt32>.Read(IS, out value.PlayerID);
		ViSerializer<String>.Read(IS, out value.Name);
		ViSerializer<UInt16>.Read(IS, out value.Icon);
	}
	public static bool Read(ViStringIStream IS, out RoomSlotProperty value)
	{
		value = default(RoomSlotProperty);
		// Default comes first. If Name fails to parse, Pos and PlayerID keep their values, Icon
		// stays 0 and the method returns false.
		if(false == ViSerializer<UInt16>.Read(IS, out value.Pos))
			return false;
		if(false == ViSerializer<UInt32>.Read(IS, out value.PlayerID))
			return false;
		if(false == ViSerializer<String>.Read(IS, out value.Name))
			return false;
		if(false == ViSerializer<UInt16>.Read(IS, out value.Icon))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, RoomSlotProperty value)
	{ 
		// With head "Slot", this yields keys such as "Slot.PlayerID" and "Slot.Icon".
		ViSerializer<UInt16>.Append(OS,head+".Pos",value.Pos);
		ViSerializer<UInt32>.Append(OS,head+".PlayerID",value.PlayerID);
		ViSerializer<String>.Append(OS,head+".Name",value.Name);
		ViSerializer<UInt16>.Append(OS,head+".Icon",value.Icon);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out RoomSlotProperty value)
	{
		value = new RoomSlotProperty();
		ViSerializer<UInt16>.Read(IS,head,out value.Pos);
		ViSerializer<UInt32>.Read(IS,head,out value.PlayerID);
		ViSerializer<String>.Read(IS,head,out value.Name);
		ViSerializer<UInt16>.Read(IS,head,out value.Icon);
	}
	#endregion
}
