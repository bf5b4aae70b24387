/*
 * Serializes a DepositExecProperty's two Int64 fields, Time1970 and then Value. It uses a binary
 * pair, a string parse that stops and returns false at the first failed field, and a dictionary
 * stream whose keys are head, a dot and the field name.
 */
using System;

public static class DepositExecPropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, DepositExecProperty value)
	{
		// Time1970 is written before Value; writing them in the other order would make every
		// reader swap the two numbers.
		ViSerializer<Int64>.Append(OS, value.Time1970);
		ViSerializer<Int64>.Append(OS, value.Value);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out DepositExecProperty value)
	{
		ViSerializer<Int64>.Read(IS, out value.Time1970);
		ViSerializer<Int64>.Read(IS, out value.Value);
	}
	public static bool Read(ViStringIStream IS, out DepositExecProperty value)
	{
		value = default(DepositExecProperty);
		if(false == ViSerializer<Int64>.Read(IS, out value.Time1970))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.Value))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, DepositExecProperty value)
	{ 
		ViSerializer<Int64>.Append(OS,head+".Time1970",value.Time1970);
		ViSerializer<Int64>.Append(OS,head+".Value",value.Value);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out DepositExecProperty value)
	{
		value = new DepositExecProperty();
		ViSerializer<Int64>.Read(IS,head,out value.Time1970);
		ViSerializer<Int64>.Read(IS,head,out value.Value);
	}
	#endregion
}
