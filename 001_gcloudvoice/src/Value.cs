/*
 * Value ranges, unit-typed conditions and per-level spell values. ValueRange tests membership
 * inclusively, or with zero bounds treated as open. The other types mark themselves empty with a
 * zero Type and index their Value arrays directly by level, so level must be 0 to LEVEL_MAX minus
 * one.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct ValueRange
{
    public int Inf;
    public int Sup;

    public int InfValue { get { return Inf; } }
    public int SupValue { get { return Sup; } }

    /// <summary>
    /// Both bounds are inclusive. Example: Inf 3 and Sup 8 accept 3 and 8 but reject 9.
    /// </summary>
    public bool IsIn(int value)
    {
        return Inf <= value && value <= Sup;
    }

    /// <summary>
    /// A zero bound means no limit on that side. Example: Inf 0 and Sup 10 accept -5 and 10 but
    /// reject 11, and Inf 0 with Sup 0 accepts every value.
    /// </summary>
    public bool IsInIgnoreZero(int value)
    {
        if (Inf != 0 && value < Inf)
        {
            return false;
        }
        if (Sup != 0 && value > Sup)
        {
            return false;
        }

        return true;
    }

    public string Print()
    {
        // Example: bounds 5 and 5 print "5", while bounds 3 and 8 print "3~8".
        if (Inf == Sup)
        {
            return Sup.ToString();
        }
        else
        {
            return Inf.ToString() + "~" + Sup.ToString();
        }
    }
}

[StructLayout(LayoutKind.Sequential)]
public struct UnitValueRange
{
    public int Type;
    public ValueRange Value;
    public bool IsEmpty() { return Type == 0; }
}

[StructLayout(LayoutKind.Sequential)]
public struct UnitRefValue
{
    public int Type;
    public int Scale10000;
    /// <summary>
    /// Unlike the other records, this one is also empty when its scale is zero, even if Type is
    /// set.
    /// </summary>
    public bool IsEmpty() { return Type == 0 || Scale10000 == 0; }
    public ViFactor Scale() { return ViFactor.dimi * Scale10000; }
}

public class SpellRefValueStruct
{
    public int Type;
    // 0 - LEVEL_MAX
    public ViStaticArray<int> Value = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    public bool IsEmpty() { return Type == 0; }
    public ViFactor GetValue(int level) { return ViFactor.dimi * Value[level]; }
}

public class SpellValueStruct
{
    public static readonly uint REF_VALUE_MAX = 5;
    public int Type;
    // 0 - LEVEL_MAX
    public ViStaticArray<int> Value = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    public ViStaticArray<SpellRefValueStruct> CasterRefValue = new ViStaticArray<SpellRefValueStruct>(REF_VALUE_MAX);
    public ViStaticArray<SpellRefValueStruct> TargetRefValue = new ViStaticArray<SpellRefValueStruct>(REF_VALUE_MAX);
    public bool IsEmpty() { return Type == 0; }
    public int GetValue(int level) { return Value[level]; }
}

public class StateConditionStruct : ViSealedData
{
    public int ReqState;
    public int NotState;
    public int ReqStateEx;
    public int NotStateEx;

    public bool IsEmpty()
    {
        // Empty only when all four state masks are zero.
        return ((ReqState | NotState) == 0) && ((ReqStateEx | NotStateEx) == 0);
    }
}

public class ViMiscStruct
{
    public string Key;
    public ViStaticArray<int> Value = new ViStaticArray<int>(SpellStruct.LEVEL_MAX);

    /// <summary>
    /// Level is used directly as the index into Value, whose length is SpellStruct.LEVEL_MAX.
    /// </summary>
    public int GetValue(int level)
    {
        return Value[level];
    }
}
