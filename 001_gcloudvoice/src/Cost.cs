/*
 * Per-level cost, cooldown and range tables for spells, each a fixed array of
 * SpellStruct.LEVEL_MAX ints, plus a sequential type-value pair. A zero Type marks UnitValue and
 * the cost records as empty.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct UnitValue
{
    public int Type;
    public int Value;

    public bool IsEmpty() { return Type == 0; }
}

public class CostValueStruct
{
    public int Type;
    // 0 - LEVEL_MAX
    public ViStaticArray<int> Value = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    public bool IsEmpty() { return Type == 0; }
    /// <summary>
    /// Level is used directly as the index, so it must be 0 to LEVEL_MAX minus one; the same holds
    /// for every GetValue here.
    /// </summary>
    public int GetValue(int level) { return Value[level]; }
}

public class CostEnergyStruct
{
    public int Type;
    // 0 - LEVEL_MAX
    public ViStaticArray<int> Value = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    public bool IsEmpty() { return Type == 0; }
    public int GetValue(int level) { return Value[level]; }
}

public class SpellCoolingStruct
{
    // 0 - LEVEL_MAX
    public ViStaticArray<int> Value = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    public int GetValue(int level) { return Value[level]; }
}

public class SpellRangeStruct
{
    // 0 - LEVEL_MAX
    public ViStaticArray<int> Value = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    public int GetValue(int level) { return Value[level]; }
}
