/*
 * Enums that classify spaces, units, skins and items, several of them as bit masks. The masks line
 * up with the plain enums: bit n of SpaceTypeMask is 1 << SpaceType n, for example GM_SPACE 2
 * gives 4. The same holds for UnitNatureMask and UnitNature, where SPRING 8 gives 1 << 8.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Assertions;
using System;

[Flags]
public enum SpaceTypeMask
{
    PVE_SPACE = 1,
    PVP_SPACE = 1 << 1,
    GM_SPACE = 1 << 2,
}

[Flags]
public enum UnitAttributeType
{
    NONE = 0,
};

[Flags]
public enum SkinState
{
    NONE = 0,
    /// <summary>
    /// POSSESS and DRESS are separate bits, so a skin can hold both at once as 3.
    /// </summary>
    POSSESS = 1,
    DRESS = 2,
};

public enum SpaceType
{
    PVE_SPACE = 0,
    PVP_SPACE = 1,
    GM_SPACE = 2,
}

[Flags]
public enum SpaceItemAttachMask
{
    RECOMMEND = 1,
    PHYSIC = 1 << 1,
    MAGIC = 1 << 2,
    DEFENCE = 1 << 3,
    MOVE = 1 << 4,
    JUNGLE = 1 << 5,
}

public enum UnitNature
{
    HERO = 0,
    SOLDIER,
    MONSTER,
    BUILDING,
    BASE,
    SUMONEE,
    GHOST,
    BOSS,
    SPRING,
    /// <summary>
    /// TOTAL is 9, the number of natures before it.
    /// </summary>
    TOTAL,
}

[Flags]
public enum UnitNatureMask
{
    HERO = 1,
    SOLDIER = 1 << 1,
    MONSTER = 1 << 2,
    BUILDING = 1 << 3,
    BASE = 1 << 4,
    SUMONEE = 1 << 5,
    GHOST = 1 << 6,
    BOSS = 1 << 7,
    SPRING = 1 << 8,
}
[Flags]
public enum UnitSocietyMask
{
    SELF =1,
    FRIEND = 1<<1,
    ENEMY = 1<<2,
    NEUTRAL = 1<<3,
    TEAM = 1 << 4,
    GROUND = 1<<5,
};

public struct ShelterStruct
{
    public int mDynamicGroupIndex;
    public int mHeight;
}

// for module flags resolution
[Flags]
public enum ViewMask
{
    Block = 1,
    Visible = 2,
    /// <summary>
    /// Block and Visible use separate bits, so their sum 3 equals Block | Visible.
    /// </summary>
    ALL = Block + Visible,
}
