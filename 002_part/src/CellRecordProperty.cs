/// <summary>
/// Holds seven plain values that Read, Write and Print all process in one fixed order. Anything
/// written by Write can be read back by Read only while the two keep that same type and order.
/// </summary>
public class CellRecordProperty
{
	public ulong DataVersion;
	public long Time;
	public long Time1970;
	public long StartTime1970;
	public int StartDayNumber1970;
	public int CurrentDayNumber1970;
	public ulong GameID;

	public static readonly int INDEX_PROPERTY_COUNT = 0;
	/// <summary>
	/// SIZE matches the seven fields.
	/// </summary>
	public static readonly int SIZE = 7;

	public void Read( ViIStream IS )
	{
		// Each Read must consume exactly the type its matching Append in Write produced, or every
		// later field is misread.
		ViSerializer<ulong>.Read(IS,out DataVersion);
		ViSerializer<long>.Read(IS,out Time);
		ViSerializer<long>.Read(IS,out Time1970);
		ViSerializer<long>.Read(IS,out StartTime1970);
		ViSerializer<int>.Read(IS,out StartDayNumber1970);
		ViSerializer<int>.Read(IS,out CurrentDayNumber1970);
		ViSerializer<ulong>.Read(IS,out GameID);
	}

	public void Write( ViOStream OS )
	{
		ViSerializer<ulong>.Append(OS,DataVersion);
		ViSerializer<long>.Append(OS,Time);
		ViSerializer<long>.Append(OS,Time1970);
		ViSerializer<long>.Append(OS,StartTime1970);
		ViSerializer<int>.Append(OS,StartDayNumber1970);
		ViSerializer<int>.Append(OS,CurrentDayNumber1970);
		ViSerializer<ulong>.Append(OS,GameID);
	}

	public void Print( string head , ViStringDictionaryStream OS )
	{
		// Each key is head plus the field name, so a head of "rec." gives the key
		// "rec.DataVersion".
		ViSerializer<ulong>.Append(OS, head + "DataVersion", DataVersion);
		ViSerializer<long>.Append(OS, head + "Time", Time);
		ViSerializer<long>.Append(OS, head + "Time1970", Time1970);
		ViSerializer<long>.Append(OS, head + "StartTime1970", StartTime1970);
		ViSerializer<int>.Append(OS, head + "StartDayNumber1970", StartDayNumber1970);
		ViSerializer<int>.Append(OS, head + "CurrentDayNumber1970", CurrentDayNumber1970);
		ViSerializer<ulong>.Append(OS, head + "GameID", GameID);
	}
}
