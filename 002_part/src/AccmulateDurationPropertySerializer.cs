/*
 * Converts an AccmulateDurationProperty to and from three stream kinds: a binary
 * ViOStream/ViIStream pair, a ViStringIStream parse that reports failure, and a keyed
 * ViStringDictionaryStream pair. Each form handles StartTime and then Duration, and every reader
 * must take the fields in the order the writers produce them.
 */
using System;

public static class AccmulateDurationPropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, AccmulateDurationProperty value)
	{
		// StartTime goes first, and both Read overloads expect that order.
		ViSerializer<Int64>.Append(OS, value.StartTime);
		ViSerializer<Int64>.Append(OS, value.Duration);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out AccmulateDurationProperty value)
	{
		ViSerializer<Int64>.Read(IS, out value.StartTime);
		ViSerializer<Int64>.Read(IS, out value.Duration);
	}
	public static bool Read(ViStringIStream IS, out AccmulateDurationProperty value)
	{
		// Assigning default first leaves value defined when an early return skips the remaining
		// reads.
		value = default(AccmulateDurationProperty);
		if(false == ViSerializer<Int64>.Read(IS, out value.StartTime))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.Duration))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, AccmulateDurationProperty value)
	{ 
		ViSerializer<Int64>.Append(OS,head+".StartTime",value.StartTime);
		ViSerializer<Int64>.Append(OS,head+".Duration",value.Duration);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out AccmulateDurationProperty value)
	{
		value = new AccmulateDurationProperty();
		ViSerializer<Int64>.Read(IS,head,out value.StartTime);
		ViSerializer<Int64>.Read(IS,head,out value.Duration);
	}
	#endregion
}
