using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Assertions;
using UnityEngine.Collections;
using System;

/// <summary>
/// Single-bit values combine, so DAMAGE | CANMOVE is 9.
/// </summary>
[Flags]
public enum SpellMask
{
    DAMAGE = 1,     // for all damage skill
    RECOVER = 2,    // for all recover skill
    DEFENSE = 4,    // for all defense skill
    CANMOVE = 8,    // for all free move skill
}
[Flags]
public enum SpellPositionDistanceMask
{
    /// <summary>
    /// With a zero member, HasFlag(DEFAULT) is true for any value, so test zero by equality.
    /// </summary>
    DEFAULT = 0,    // default = max len
    MAX_LEN = 1,    // 最远距离
    FAST = 2,       // 最快距离
}
[Flags]
public enum SpellPositionSelectMask
{
    POS = 0,        // default
    ENTITY_ROOT = 1,        // entity's root
}
[Flags]
public enum SpecialEffectType
{
    FadeInOut = 0,
    Intensity = 1,
    NULL = 2,
}
[Flags]
public enum TargetType
{
    Ground = 0,
    Unit = 1,
    Total,
}
// plugin some prop to target selector
// Focus means Target, Caster means source
[Flags]
public enum SpellType
{
    Actively = 0,
    Passivity = 1,
    PASSIVITY = Passivity,
}
[Flags]
public enum SpellSelectRalationMask
{
    /// <summary>
    /// THIS_ bits 0 to 4 and ROUND_ bits 12 to 16 keep the same order, so ROUND_x equals THIS_x
    /// &lt;&lt; 12. For example, THIS_ENEMY 4 becomes ROUND_ENEMY 16384.
    /// </summary>
    THIS_SELF = 1,
    THIS_FRIEND = 1 << 1,
    THIS_ENEMY = 1 << 2,
    THIS_NEUTRAL = 1 << 3,
    THIS_TEAM = 1 << 4,
    ROUND_SELF = 1 << 12,
    ROUND_FRIEND = 1 << 13,
    ROUND_ENEMY = 1 << 14,
    ROUND_NEUTRAL = 1 << 15,
    ROUND_TEAM = 1 << 16,
    /// <summary>
    /// POS takes bit 5, between the two groups.
    /// </summary>
    POS = 1 << 5,
}

public enum SpellTravelType
{
    NONE = 0,
    SPELL_TARGET,   // 向选定的技能目标
    TARGET_POSITION,
    FLYER_TARGET = SPELL_TARGET, FLYER_POS = TARGET_POSITION,
    /// <summary>
    /// SUP is 3, one past the last travel type.
    /// </summary>
    SUP,
}

public struct SpellTravelStruct
{
    public ViEnum32<SpellTravelType> Type;
    public int Speed;
    public int Range;
    public int Count;
    public int Angle;
    public int Radius;
}
