/*
 * Serializes a UInt64Int32Property's UInt64Value and Int32Value, in that order. It uses a binary
 * pair, a string parse that stops with false at the first failed field, and a dictionary pair
 * whose keys are head, a dot and the field name.
 */
using System;

public static class UInt64Int32PropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, UInt64Int32Property value)
	{
		// UInt64Value is written first, and both Read overloads expect this order and these types.
		ViSerializer<UInt64>.Append(OS, value.UInt64Value);
		ViSerializer<int>.Append(OS, value.Int32Value);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out UInt64Int32Property value)
	{
		ViSerializer<UInt64>.Read(IS, out value.UInt64Value);
		ViSerializer<int>.Read(IS, out value.Int32Value);
	}
	public static bool Read(ViStringIStream IS, out UInt64Int32Property value)
	{
		// Default keeps value assigned when a read fails and the method returns early.
		value = default(UInt64Int32Property);
		if(false == ViSerializer<UInt64>.Read(IS, out value.UInt64Value))
			return false;
		if(false == ViSerializer<int>.Read(IS, out value.Int32Value))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, UInt64Int32Property value)
	{ 
		ViSerializer<UInt64>.Append(OS,head+".UInt64Value",value.UInt64Value);
		ViSerializer<int>.Append(OS,head+".Int32Value",value.Int32Value);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out UInt64Int32Property value)
	{
		value = new UInt64Int32Property();
		ViSerializer<UInt64>.Read(IS,head,out value.UInt64Value);
		ViSerializer<int>.Read(IS,head,out value.Int32Value);
	}
	#endregion
}
