/// <summary>
/// Hit effect table records. HitEffectStruct holds per-level delay, probability and energy in
/// Levels, plus a HitEffectDataStruct whose value set and keyed misc values are read by level. Its
/// GetValue, GetDelay, GetCreateProbability and GetMiscValue all index arrays directly by level, so
/// level must lie between 0 and SpellStruct.LEVEL_MAX minus one. HitEnergyStruct adds three
/// addition values to the base energy multiplied by its multiple.
/// </summary>
public class HitEffectLevelStruct
{
    public int Delay; // 延时
    public int CreateProbability; // 概率
    public HitEnergyStruct HitEnergy = new HitEnergyStruct();
}

public class HitEffectDataStruct
{
    /// <summary>
    /// Capacity of MiscValue, and also the upper bound of the GetMiscValue scan.
    /// </summary>
    public static readonly uint MISC_VALUE_MAX = 5;

    public SpellValueStruct ValueSet = new SpellValueStruct();
    public ViStaticArray<ViMiscStruct> MiscValue = new ViStaticArray<ViMiscStruct>(MISC_VALUE_MAX);

    /// <summary>
    /// Scans slots in order, and the first empty key ends the search, so keys placed after a gap
    /// are never found. For a duplicated key only the first match is used; on a miss, value is left
    /// unchanged and false is returned.
    /// </summary>
    public bool GetMiscValue(string key, int level, ref int value)
    {
        for (int i = 0; i < MISC_VALUE_MAX; ++i)
        {
            ViMiscStruct miscSet = MiscValue[i];
            if (miscSet.Key == string.Empty)
            {
                break;
            }

            if (miscSet.Key == key)
            {
                value = miscSet.GetValue(level);
                return true;
            }
        }
        return false;
    }
}

public class HitEnergyStruct
{
    public int HitEnergyValue;
    public int Multiple;
    public int AdditionValue0;
    public int AdditionValue1;
    public int AdditionValue2;

    public int GetEnergyValue()
    {
        // Example: base 10 with multiple 3 and additions 1, 2 and 3 gives 6 + 30 = 36.
        return AdditionValue0 + AdditionValue1 + AdditionValue2 + HitEnergyValue * Multiple;
    }
}

// 效果表格
public class HitEffectStruct : ViSealedData
{
	public int Template;
	public int EntityType;
	public ViForeignKey<ViSealedDataTypeStruct> Type;	// 类型
	public ViForeignKey<StateConditionStruct> ActiveState;	// 状态激活需求
	public ViEnum32<EffectSign> EffectSign;				// 标记效果性质，考虑护盾叠加时，需要自己先结算
	public ViForeignKey<ViEmptySealedData> Visual;	// 视觉
	public int CreateProbabilityChannel;
	public HitEffectDataStruct Data = new HitEffectDataStruct();			// 数据
	public ViStaticArray<HitEffectLevelStruct> Levels = new ViStaticArray<HitEffectLevelStruct>(SpellStruct.LEVEL_MAX);

	public bool IsEmpty {
		get{ return Template == 0; }
	}

	public bool IsArea {
		get{ return Template == 8; }
	}

	public int GetValue( int level )
	{
		return Data.ValueSet.GetValue( level );
	}

	public int GetDelay( int level )
	{
		return Levels[level].Delay;
	}

	public int GetCreateProbability( int level )
	{
		return Levels[level].CreateProbability;
	}

	public bool GetMiscValue( string key, int level, ref int value )
	{
		return Data.GetMiscValue( key, level, ref value );
	}
}
