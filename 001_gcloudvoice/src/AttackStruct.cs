/*
 * Attack data record holding cast timing, hit effect, travel and area settings. Its properties
 * classify the attack by the area type and by the traveller's type.
 */
using System;

public class AttackStruct : ViSealedData
{
    public ViForeignKey<VisualSpellStruct> Visual;		// 施法

    // 攻击相关
    public int CastTime1;					// 施法点
    public int CastTime2;					// 施法点
    public int CastEndTime;					// 直到可以取消的时间
    public int WaitTime;					// 施法后不能进行其他操作
    public ViForeignKey<VisualHitEffectStruct> HitEffect;	// 命中时释放效果
    public int Reserve_0;
    public int Reserve_1;

    public SpellTravelStruct Traveller;
    // 范围型攻击
    public AreaStruct Range;

    /// <summary>
    /// True for any nonzero area type, which is the same as Range.IsEmpty returning false.
    /// </summary>
    public bool IsArea
    {
        get { return Range.Type.Value != 0; }
    }

    public bool IsFlyerTarget
    {
        get { return Traveller.Type == SpellTravelType.FLYER_TARGET; }
    }

    public bool IsFlyerPos
    {
        get { return Traveller.Type == SpellTravelType.FLYER_POS; }
    }
};
