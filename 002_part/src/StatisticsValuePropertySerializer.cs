using System;

/// <summary>
/// Serializes a StatisticsValueProperty's Count and Sum, both Int64. It uses a binary stream pair,
/// a string parse that returns false at the first field that fails, and a dictionary stream keyed
/// by head plus a dot and the field name.
/// </summary>
public static class StatisticsValuePropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, StatisticsValueProperty value)
	{
		// Count is written before Sum, and both Read overloads rely on this order.
		ViSerializer<Int64>.Append(OS, value.Count);
		ViSerializer<Int64>.Append(OS, value.Sum);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out StatisticsValueProperty value)
	{
		ViSerializer<Int64>.Read(IS, out value.Count);
		ViSerializer<Int64>.Read(IS, out value.Sum);
	}
	public static bool Read(ViStringIStream IS, out StatisticsValueProperty value)
	{
		// Setting default first keeps value defined on an early return.
		value = default(StatisticsValueProperty);
		if(false == ViSerializer<Int64>.Read(IS, out value.Count))
			return false;
		if(false == ViSerializer<Int64>.Read(IS, out value.Sum))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, StatisticsValueProperty value)
	{ 
		ViSerializer<Int64>.Append(OS,head+".Count",value.Count);
		ViSerializer<Int64>.Append(OS,head+".Sum",value.Sum);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out StatisticsValueProperty value)
	{
		value = new StatisticsValueProperty();
		ViSerializer<Int64>.Read(IS,head,out value.Count);
		ViSerializer<Int64>.Read(IS,head,out value.Sum);
	}
	#endregion
}
