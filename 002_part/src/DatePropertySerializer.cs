/*
 * Serializes a DateProperty as six Byte fields in a fixed order: Year, Month, Day, Hour, Minute
 * and WeakDay. The same order is used across a binary pair, a fallible string parse and a keyed
 * dictionary pair. Because every field, Year included, is a single byte, each one holds only 0 to
 * 255, so values outside that range cannot pass through these methods unchanged.
 */
using System;

public static class DatePropertySerializer
{
	#region Append
	public static void Append(ViOStream OS, DateProperty value)
	{
		// Year through Minute go first and WeakDay last, and every reader must keep this sequence.
		ViSerializer<Byte>.Append(OS, value.Year);
		ViSerializer<Byte>.Append(OS, value.Month);
		ViSerializer<Byte>.Append(OS, value.Day);
		ViSerializer<Byte>.Append(OS, value.Hour);
		ViSerializer<Byte>.Append(OS, value.Minute);
		ViSerializer<Byte>.Append(OS, value.WeakDay);
	}
	#endregion
	#region Read
	public static void Read(ViIStream IS, out DateProperty value)
	{
		ViSerializer<Byte>.Read(IS, out value.Year);
		ViSerializer<Byte>.Read(IS, out value.Month);
		ViSerializer<Byte>.Read(IS, out value.Day);
		ViSerializer<Byte>.Read(IS, out value.Hour);
		ViSerializer<Byte>.Read(IS, out value.Minute);
		ViSerializer<Byte>.Read(IS, out value.WeakDay);
	}
	public static bool Read(ViStringIStream IS, out DateProperty value)
	{
		// Default keeps value assigned on early return. If Day fails to parse, Year and Month keep
		// their parsed bytes, while Hour, Minute and WeakDay stay 0.
		value = default(DateProperty);
		if(false == ViSerializer<Byte>.Read(IS, out value.Year))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.Month))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.Day))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.Hour))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.Minute))
			return false;
		if(false == ViSerializer<Byte>.Read(IS, out value.WeakDay))
			return false;
		return true;
	}
	#endregion
	#region Append Read
	public static void Append(ViStringDictionaryStream OS,string head, DateProperty value)
	{ 
		// Keys are built as head plus a dot plus the field name, so head "Open" yields "Open.Year"
		// through "Open.WeakDay".
		ViSerializer<Byte>.Append(OS,head+".Year",value.Year);
		ViSerializer<Byte>.Append(OS,head+".Month",value.Month);
		ViSerializer<Byte>.Append(OS,head+".Day",value.Day);
		ViSerializer<Byte>.Append(OS,head+".Hour",value.Hour);
		ViSerializer<Byte>.Append(OS,head+".Minute",value.Minute);
		ViSerializer<Byte>.Append(OS,head+".WeakDay",value.WeakDay);
	}
	public static void Read(ViStringDictionaryStream IS,string head, out DateProperty value)
	{
		value = new DateProperty();
		ViSerializer<Byte>.Read(IS,head,out value.Year);
		ViSerializer<Byte>.Read(IS,head,out value.Month);
		ViSerializer<Byte>.Read(IS,head,out value.Day);
		ViSerializer<Byte>.Read(IS,head,out value.Hour);
		ViSerializer<Byte>.Read(IS,head,out value.Minute);
		ViSerializer<Byte>.Read(IS,head,out value.WeakDay);
	}
	#endregion
}
