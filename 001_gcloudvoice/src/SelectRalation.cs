/*
 * Bit masks and helpers for selecting targets by relation: RalationMask holds 64-bit masks whose
 * low 32 bits carry relation flags, and SpellSelectRalation splits a packed int into two 12-bit
 * fields and moves an ignore mask into the high 32 bits.
 */
using UnityEngine;

public static class RalationMask
{
    /// <summary>
    /// The single-bit flags occupy only the low 32 bits.
    /// </summary>
    public static readonly long SELF                  = 0x00_00_00_01;
    public static readonly long ALL_FRIEND            = 0x00_00_00_02;
    public static readonly long ALL_ENEMY             = 0x00_00_00_04;
    public static readonly long ALL_NEUTRAL           = 0x00_00_00_08;
    public static readonly long ALL_TEAM              = 0x00_00_00_10;

    public static readonly long ALL_HERO              = unchecked((long)0xFF_FF_FF_FE_00_00_00_06);
    /// <summary>
    /// Removing a relation bit keeps the high half; ALL_HERO has low bits 0x6, so ALL_ENEMY_HERO
    /// ends in 0x4 and ALL_FRIEND_HERO ends in 0x2.
    /// </summary>
    public static readonly long ALL_ENEMY_HERO        = ALL_HERO & ~ALL_FRIEND;
    public static readonly long ALL_FRIEND_HERO       = ALL_HERO & ~ALL_ENEMY;
    public static readonly long ALL_ENEMY_SOLDIER     = unchecked((long)0xFF_FF_FF_FD_00_00_00_04);
    public static readonly long ALL_FRIEND_SOLDIER    = unchecked((long)0xFF_FF_FF_FD_00_00_00_02);
    public static readonly long ALL_ENEMY_NOT_BUILDING = 0x00_00_00_18_00_00_00_04L;
}

public static class SpellSelectRalation
{
    /// <summary>
    /// ROUND_SCALE is 1 shifted left by 12, the same shift that GetRoundRelation undoes.
    /// </summary>
    public const int SELF_SCALE = 0x00_00_01;
    public const int ROUND_SCALE = 0x00_10_00;
    public const int SELF_MASK = 0x00_0F_FF;
    public const int ROUND_MASK = 0xFF_F0_00;

    /// <summary>
    /// 得到敌方类型
    /// </summary>
    /// <param name="uiMask"></param>
    /// <returns></returns>
    public static int GetTargetRelation(int uiMask)
    {
        // Keeps bits 0 to 11; for 0x002345 the result is 0x345.
        var selfmask = uiMask & SELF_MASK;
        return selfmask;
    }

    public static int GetRoundRelation(int uiMask)
    {
        // Keeps bits 12 to 23 and shifts them down; for 0x002345 the result is 0x2.
        var selfmask = (uiMask & ROUND_MASK) >> 12;
        return selfmask;
    }

    /// <summary>
    /// 得到自然排除类型
    /// </summary>
    /// <param name="ignoremask"></param>
    /// <returns></returns>
    public static long GetNatureMask(long ignoremask)
    {
        // A non-zero mask is moved into the high 32 bits, e.g. 0x3 becomes 0x3_0000_0000, the half
        // where the RalationMask composites keep their upper bits; bits of the argument above 31
        // are lost.
        long natureIgnorMask = 0;
        if (ignoremask != 0)
        {
            natureIgnorMask = ignoremask << 32;
        }

        return natureIgnorMask;
    }
}
