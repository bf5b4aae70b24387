// 缓存，实际使用的数据列表
public class SpellLevelStruct
{
    /// <summary>
    /// One selector for each effect slot, sized by EFFECT_MAX.
    /// </summary>
    public ViStaticArray<EffectSelectStruct> Selector = new ViStaticArray<EffectSelectStruct>(SpellStruct.EFFECT_MAX);
    public SpellLevelStruct()
    {
    }
}

/// <summary>
/// Effect slot entry made of a target selector plus up to eight hit effect keys and eight aura
/// keys, with counts filled in by Format.
/// </summary>
public class SpellEffectStruct
{
    public int HitEffectCount;
    public int AuraCount;

    public TargetSelectStruct Selector = new TargetSelectStruct();
    public ViStaticArray<ViForeignKeyStruct<HitEffectStruct>> HitEffectInfo = new ViStaticArray<ViForeignKeyStruct<HitEffectStruct>>(SpellStruct.EFFECT_MAX);
    public ViStaticArray<ViForeignKeyStruct<AuraStruct>> AuraInfo = new ViStaticArray<ViForeignKeyStruct<AuraStruct>>(SpellStruct.EFFECT_MAX);

    /// <summary>
    /// The counts are only set by Format, so this result is only meaningful after Format has run.
    /// </summary>
    public bool Empty()
    {
        return (HitEffectCount + AuraCount) == 0;
    }

    /// <summary>
    /// Each count becomes one past the highest nonzero slot, not the number of nonzero slots, so
    /// gaps are counted. Example: hit keys in slots 0 and 3 only give HitEffectCount 4. When every
    /// key is zero both counts are 0 and Empty returns true.
    /// </summary>
    public void Format()
    {
        HitEffectCount = 0;
        AuraCount = 0;
        for (int i = 0; i < SpellStruct.EFFECT_MAX; ++i)
        {
            if (HitEffectInfo[i].Value != 0)
            {
                HitEffectCount = i + 1;
            }
            if (AuraInfo[i].Value != 0)
            {
                AuraCount = i + 1;
            }
        }
    }
}

// 技能表格
public class SpellStruct : ViSealedData
{
    public int Level;
    /// <summary>
    /// Sizes Effect and the per-effect arrays in SpellLevelStruct and SpellEffectStruct.
    /// </summary>
    public static readonly uint EFFECT_MAX = 8;		//技能表格内允许的效果上限
    /// <summary>
    /// Sizes the per-level arrays across these records, so valid levels are 0 to 3.
    /// </summary>
    public static readonly uint LEVEL_MAX = 4;		//每个技能的等级上限

    public ViStaticArray<SpellEffectStruct> Effect = new ViStaticArray<SpellEffectStruct>(EFFECT_MAX);
    public ViStaticArray<SpellLevelStruct> Levels = new ViStaticArray<SpellLevelStruct>(LEVEL_MAX);

	public ViForeignKey<VisualSpellStruct> Visual;					// 可视化表

    public SpellProcStruct Proc = new SpellProcStruct();				// 技能执行

	public ViForeignKey<SpellStruct> OriginalSpell;					// 引用原始技能
	public ViForeignKey<SpellStruct> NextSpell;						// 连续技（连弩：前摇、连续释放、后摇），模拟连击（XX击百分比）

	public int MaxLevel = 1;										// 最大等级

	public static bool IsPassivity( int type )
	{
		return type == (int)SpellType.PASSIVITY;
	}

	/// <summary>
	/// Recomputes the counts for every effect slot; until this runs, the counts keep their default
	/// of zero.
	/// </summary>
	public override void Format()
	{
		for( int i =0; i< EFFECT_MAX; ++i )
		{
			Effect[i].Format();
		}
	}
}

public class SpellSlotUpgradeStruct
{
	// 0 - LEVEL_MAX
	public ViStaticArray<int> Levels = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    public int GetValue(int level) { return Levels[level]; }
}

public class SpellUpgradeStruct : ViSealedData
{
	// 技能插槽【升级列表】，
	public ViStaticArray<SpellSlotUpgradeStruct> Skills = new ViStaticArray<SpellSlotUpgradeStruct>(EntityStruct.SKILL_MAX);

    public int GetValue(int index, int level) { return Skills[index].GetValue(level); }
}
