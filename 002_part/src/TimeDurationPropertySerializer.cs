using System;

/// <summary>
/// Round-trips a TimeDurationProperty's StartTime and EndTime, both Int64. It uses a binary stream
/// pair, a string parse that returns false at the first failed field, and a dictionary stream whose
/// keys join head and field name with a dot.
/// </summary>
public static class TimeDurationPropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, TimeDurationProperty value)
	{
		// StartTime goes first and EndTime second, and every reader must keep that order.
		ViSerializer<Int64>.Append(OS, value.StartTime);
		ViSerializer<Int64>.Append(OS, value.EndTime);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out TimeDurationProperty value)
	{
		ViSerializer<Int64>.Read(IS, out value.StartTime);
		ViSerializer<Int64>.Read(IS, out value.EndTime);
	}
	public static bool Read(ViStringIStream IS, out TimeDurationProperty value)
	{
		// Setting default first leaves value defined if a read fails partway.
		value = default(TimeDurationProperty);
		if(false == ViSerializer<Int64>.Read(IS, out value.StartTime))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.EndTime))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, TimeDurationProperty value)
	{ 
		ViSerializer<Int64>.Append(OS,head+".StartTime",value.StartTime);
		ViSerializer<Int64>.Append(OS,head+".EndTime",value.EndTime);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out TimeDurationProperty value)
	{
		value = new TimeDurationProperty();
		ViSerializer<Int64>.Read(IS,head,out value.StartTime);
		ViSerializer<Int64>.Read(IS,head,out value.EndTime);
	}
	#endregion
}
