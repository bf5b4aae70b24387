/*
 * Holds aura configuration rows with sequential layout, plus calendar and clock windows measured
 * in ViTickCount units. AuraStruct keeps one aura's settings, a Levels table indexed by level, and
 * shared AuraLevelDataStruct data whose misc values are found by key and then resolved for a
 * level. The duration structs store raw date or time fields, and Value reflects them only after
 * Format has computed _Value, which Empty and IsActive compare.
 */
using System.Runtime.InteropServices;

[StructLayout( LayoutKind.Sequential )]
public class AuraLevelStruct
{
	public int CreateProbability;
	public int Delay;
	public int TickCnt;
	public int Amplitude;
	public static readonly uint MISC_VALUE_MAX = 10;
	public static readonly uint VALUE_MAX = 5;
}

[StructLayout( LayoutKind.Sequential )]
public class AuraLevelDataStruct
{
	public ViStaticArray<SpellValueStruct> ValueSet = new ViStaticArray<SpellValueStruct>( AuraLevelStruct.VALUE_MAX );
	public ViStaticArray<ViMiscStruct> MiscValue = new ViStaticArray<ViMiscStruct>( AuraLevelStruct.MISC_VALUE_MAX );

	/// <summary>
	/// Walks MiscValue in slot order, and the first empty Key ends the walk, so used keys must come
	/// before any blank slot. On a match, the value for level is written through the ref and true
	/// is returned; otherwise value is left untouched and false is returned.
	/// </summary>
	public bool GetMiscValue( string key, int level, ref int value )
	{
		for( int i = 0; i < AuraLevelStruct.MISC_VALUE_MAX; i++ )
		{
			ViMiscStruct ms = MiscValue[ i ];
			if( ms.Key == string.Empty )
			{
				break;
			}

			if( ms.Key == key )
			{
				value = ms.GetValue( level );
				return true;
			}
		}

		return false;
	}
}
	
[StructLayout( LayoutKind.Sequential )]
public class AuraStruct : ViSealedData
{
	public static readonly uint DISPEL_MAX = 3;
	public static readonly uint CONDITION_MAX = 3;
	
	public int Template;
	public int EntityType;
	
	public ViForeignKey<AuraTypeStruct> Type;
	public string ScriptAura;
	
	public ViEnum32<EffectSign> EffectSign;
	
	public ViForeignKey<ViEmptySealedData> Visual;
	public ViStaticArray<ViForeignKeyStruct<AuraTypeStruct>> DispelType = new ViStaticArray<ViForeignKeyStruct<AuraTypeStruct>>( DISPEL_MAX );
	
	public CloseStruct Close;
	
	public int CreateChannel;
	
	public long AuraMask;
	public ViForeignKey<AuraChannelStruct> EffectChannel;
	public int EffectChannelWeight;

	public ViForeignKey<StateConditionStruct> ActiveState;
	
	public ViStaticArray<UnitValueRange> ActiveCondition = new ViStaticArray<UnitValueRange>( CONDITION_MAX );

	public ViForeignKey<StateConditionStruct> EndState;
	
	public ViStaticArray<UnitValueRange> EndCondition = new ViStaticArray<UnitValueRange>( CONDITION_MAX );
	
	public int ActionStateMask;

	public AuraLevelDataStruct Data = new AuraLevelDataStruct();
	public ViStaticArray<AuraLevelStruct> Levels = new ViStaticArray<AuraLevelStruct>( SpellStruct.LEVEL_MAX );
	
	[StructLayout( LayoutKind.Sequential )]
	public struct CloseStruct
	{
		public ViForeignKey<AuraChannelStruct> channel;
		public ViForeignKey<AuraTypeStruct> type;
	}
	
	public bool IsEmpty
	{
		get
		{
			// Reads ScriptAura.Length, so ScriptAura must be non-null. A row is empty only when
			// Template is 0 and ScriptAura has no characters.
			return Template == 0 && ScriptAura.Length == 0;
		}
	}
	
	public bool IsArea
	{
		get
		{
			return Template == 6;
		}
	}
	
	public int GetCreateProbability( int level )
	{
		// level indexes Levels with no range check, so it must lie below SpellStruct.LEVEL_MAX;
		// GetLevelInfo has the same rule.
		return Levels[level].CreateProbability;
	}
	
	public AuraLevelStruct GetLevelInfo( int level )
	{
		return Levels[level];
	}
	
	public bool GetMiscValue( string key, int level, ref int value )
	{
		return Data.GetMiscValue( key, level, ref value );
	}
}

public struct ViDurationDateStruct
{
	public long Value
	{
		get
		{
			return _Value;
		}
	}

	public int Year;
	public int Month;
	public int Day;

	public long _Value;

	public void Format()
	{
		// Only the day of the year is kept, so Year matters only through leap years. For example,
		// 1 March gives 60 × DAY in a common year and 61 × DAY in a leap year. Invalid fields make
		// the DateTime constructor throw.
		System.DateTime date = new System.DateTime( Year, Month, Day, 0, 0, 0 );
		_Value = ViTickCount.DAY * date.DayOfYear;
	}
}

public struct ViDurationTimeStruct
{
	public long Value
	{
		get
		{
			return _Value;
		}
	}

	public int Hour;
	public int Minute;
	public int Second;

	public long _Value;

	public void Format()
	{
		// Time since midnight in ticks: 1:30:15 gives HOUR + 30 × MINUTE + 15 × SECOND, and
		// 00:00:00 gives 0.
		_Value = ViTickCount.HOUR * Hour + ViTickCount.MINUTE * Minute + ViTickCount.SECOND * Second;
	}
}
	
public struct ViActiveDurationDate
{
	// Public: a config table's row reads its dates (ViSealedData reads public fields only).
	public ViDurationDateStruct StartTime;
	public ViDurationDateStruct EndTime;

	public bool Empty()
	{
		// Format never gives 0 for a valid date because DayOfYear starts at 1, so an end at 0
		// means that end was never formatted.
		return StartTime.Value == 0 || EndTime.Value == 0;
	}

	public void Format()
	{
		StartTime.Format();
		EndTime.Format();
	}

	public bool IsActive( long time )
	{
		// Both bounds are exclusive, and a window whose end day precedes its start day never
		// matches.
		return time > StartTime.Value && time < EndTime.Value;
	}
}

public struct ViActiveDurationTime
{
	ViDurationTimeStruct StartTime;
	ViDurationTimeStruct EndTime;

	public bool Empty()
	{
		// Requires both ends to be 0, because a formatted 00:00:00 is itself 0.
		return StartTime.Value == 0 && EndTime.Value == 0;
	}

	public void Format()
	{
		StartTime.Format();
		EndTime.Format();
	}
}
