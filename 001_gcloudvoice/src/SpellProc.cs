/// <summary>
/// Spell execution data and per-cast value holders. SpellProcStruct groups a type, a script flow,
/// masks, timing, caster and focus conditions, per-level cooldown, range and costs, and up to
/// twenty keyed misc values. EffectValue, AuraValue and SpellEffectValue hold one value per hit
/// effect and per aura value, and each Clear walks its arrays and zeroes every entry.
/// </summary>
public class SpellProcStruct
{
    public static readonly uint MISC_VALUE_MAX = 20;
    public ViEnum32<SpellType> Type;

    public string ScriptFlow;

    public ViMask32<UnitSocietyMask> FocusTargetMask;
    public long DetectorMask;
    public ViEnum32<BoolValue> InputCache;
    public ViMask32<SpellMask> SpellMask;
    public ViEnum32<BoolValue> GlobalCD;

    public int CoolChannel;

    public int ContinueTime;
    public int PrepareTime;
    public int CastTime1;
    public int CastTime2;
    public int CastEndTime;
    public int WaitTime;
    public ViEnum32<BoolValue> EnterHold;

    public SpellConditionStruct CasterCondition = new SpellConditionStruct();
    public SpellConditionStruct FocusCondition = new SpellConditionStruct();

    public SpellCoolingStruct CoolTime = new SpellCoolingStruct();
    public SpellRangeStruct Range = new SpellRangeStruct();

    public CostValueStruct CostValue = new CostValueStruct();
    public CostEnergyStruct CostEnergy = new CostEnergyStruct();
    public ViStaticArray<ViMiscStruct> MiscValue = new ViStaticArray<ViMiscStruct>(MISC_VALUE_MAX);

    /// <summary>
    /// Uses the same scan as HitEffectDataStruct.GetMiscValue over twenty slots. It stops at the
    /// first empty key, returns the first match for the given level, and leaves value unchanged on
    /// a miss.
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

};

public class EffectValue
{
    public int Value;

    public EffectValue()
    {
    }

    public void Clear()
    {
        Value = 0;
    }
}

public class AuraValue
{
    public ViStaticArray<EffectValue> Values = new ViStaticArray<EffectValue>(AuraLevelStruct.VALUE_MAX);

    public AuraValue()
    {
    }

    public void Clear()
    {
        // Clear is called on each element, so every array slot must already hold an object.
        for (int i = 0; i < Values.Length; ++i)
        {
            Values[i].Clear();
        }
    }
}

public class SpellEffectValue
{
    /// <summary>
    /// Constants that mirror the HP and MP property ids.
    /// </summary>
    public const int HP = (int)EntityPropertyDef.HP, MP = (int)EntityPropertyDef.MP;
    public ViStaticArray<EffectValue> HitEffectValue = new ViStaticArray<EffectValue>(SpellStruct.EFFECT_MAX);
    public ViStaticArray<AuraValue> AuraValue = new ViStaticArray<AuraValue>(SpellStruct.EFFECT_MAX);

    public SpellEffectValue()
    {
    }

    public void Clear()
    {
        for (int i = 0; i < HitEffectValue.Length; ++i)
        {
            HitEffectValue[i].Clear();
        }

        for (int i = 0; i < AuraValue.Length; ++i)
        {
            AuraValue[i].Clear();
        }
    }
}
