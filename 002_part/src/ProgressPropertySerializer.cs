/*
 * Round-trips a ProgressProperty's StartTime and EndTime, both Int64, through a binary stream
 * pair, a string parse that returns false on the first unreadable field, and a dictionary stream
 * keyed by head plus field name.
 */
using System;

public static class ProgressPropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, ProgressProperty value)
	{
		// StartTime comes before EndTime, and both readers assume this order.
		ViSerializer<Int64>.Append(OS, value.StartTime);
		ViSerializer<Int64>.Append(OS, value.EndTime);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out ProgressProperty value)
	{
		ViSerializer<Int64>.Read(IS, out value.StartTime);
		ViSerializer<Int64>.Read(IS, out value.EndTime);
	}
	public static bool Read(ViStringIStream IS, out ProgressProperty value)
	{
		// The default assignment means value is defined even when a read fails early.
		value = default(ProgressProperty);
		if(false == ViSerializer<Int64>.Read(IS, out value.StartTime))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.EndTime))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, ProgressProperty value)
	{ 
		ViSerializer<Int64>.Append(OS,head+".StartTime",value.StartTime);
		ViSerializer<Int64>.Append(OS,head+".EndTime",value.EndTime);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out ProgressProperty value)
	{
		value = new ProgressProperty();
		ViSerializer<Int64>.Read(IS,head,out value.StartTime);
		ViSerializer<Int64>.Read(IS,head,out value.EndTime);
	}
	#endregion
}
