/*
 * Moves a CountValue64Property's Count and Value, both Int64, through a binary stream pair, a
 * string parse that returns false on the first failed field, and a dictionary stream keyed by head
 * plus field name.
 */
using System;

public static class CountValue64PropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, CountValue64Property value)
	{
		// Count precedes Value, and both Read overloads depend on this order.
		ViSerializer<Int64>.Append(OS, value.Count);
		ViSerializer<Int64>.Append(OS, value.Value);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out CountValue64Property value)
	{
		ViSerializer<Int64>.Read(IS, out value.Count);
		ViSerializer<Int64>.Read(IS, out value.Value);
	}
	public static bool Read(ViStringIStream IS, out CountValue64Property value)
	{
		// The default assignment keeps value defined if either read fails and the method returns
		// early.
		value = default(CountValue64Property);
		if(false == ViSerializer<Int64>.Read(IS, out value.Count))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.Value))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, CountValue64Property value)
	{ 
		ViSerializer<Int64>.Append(OS,head+".Count",value.Count);
		ViSerializer<Int64>.Append(OS,head+".Value",value.Value);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out CountValue64Property value)
	{
		value = new CountValue64Property();
		ViSerializer<Int64>.Read(IS,head,out value.Count);
		ViSerializer<Int64>.Read(IS,head,out value.Value);
	}
	#endregion
}
