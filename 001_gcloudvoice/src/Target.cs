/// <summary>
/// Target selection data: per-level caster and target effect values, relation masks and area types
/// for caster and target, an entity type, a nature ignore mask, a state condition and up to three
/// unit value range conditions. SpellConditionStruct holds a state plus three such conditions.
/// </summary>
public class EffectSelectStruct
{
    public int Count;
    public AreaValueStruct CasterEffectValue;
    public AreaValueStruct TargetEffectValue;
}

public class TargetSelectStruct
{
    public static readonly uint CONDITION_MAX = 3;
    public static readonly uint MISC_VALUE_MAX = 3;

    public ViMask32<SpellSelectRalationMask> CasterMask;
    public ViEnum32<AreaType> CasterEffectType;

    public ViMask32<SpellSelectRalationMask> TargetMask;
    public ViEnum32<AreaType> TargetEffectType;

    public ViForeignKey<ViSealedDataTypeStruct> EntityType;
    public int NatureIgnoreMask;

    public ViForeignKey<StateConditionStruct> State;
    public ViStaticArray<UnitValueRange> Condition = new ViStaticArray<UnitValueRange>(CONDITION_MAX);
}

public class SpellConditionStruct
{
    public ViForeignKey<StateConditionStruct> State;
    public ViStaticArray<UnitValueRange> Condition = new ViStaticArray<UnitValueRange>(3);
};
