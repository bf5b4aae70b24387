/*
 * Serializes a UInt32Int16Property as a UInt64 followed by an int. It uses a binary pair, a string
 * parse that returns false on the first failed field, and a dictionary pair keyed by head plus
 * field name.
 */
using System;

public static class UInt32Int16PropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, UInt32Int16Property value)
	{
		// UInt64Value precedes Int32Value, and the readers use the same types and order.
		ViSerializer<UInt64>.Append(OS, value.UInt64Value);
		ViSerializer<int>.Append(OS, value.Int32Value);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out UInt32Int16Property value)
	{
		ViSerializer<UInt64>.Read(IS, out value.UInt64Value);
		ViSerializer<int>.Read(IS, out value.Int32Value);
	}
	public static bool Read(ViStringIStream IS, out UInt32Int16Property value)
	{
		// Default comes first so that value stays assigned on either early return.
		value = default(UInt32Int16Property);
		if(false == ViSerializer<UInt64>.Read(IS, out value.UInt64Value))
			return false;
		if(false == ViSerializer<int>.Read(IS, out value.Int32Value))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, UInt32Int16Property value)
	{ 
		ViSerializer<UInt64>.Append(OS,head+".UInt64Value",value.UInt64Value);
		ViSerializer<int>.Append(OS,head+".Int32Value",value.Int32Value);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out UInt32Int16Property value)
	{
		value = new UInt32Int16Property();
		ViSerializer<UInt64>.Read(IS,head,out value.UInt64Value);
		ViSerializer<int>.Read(IS,head,out value.Int32Value);
	}
	#endregion
}
