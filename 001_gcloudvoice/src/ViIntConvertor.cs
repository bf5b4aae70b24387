/*
 * Converts integers to narrower or differently signed types by clamping instead of wrapping:
 * values below the target's lower bound return that bound, values above its upper bound return
 * that bound, and values in range are cast. Overloads whose source and target types match return
 * the value unchanged. Unsigned sources are only checked against the upper bound, and unsigned
 * targets turn negative values into 0.
 */
using System;


public class ViIntConvertor
{
    public ViIntConvertor()
    { }

    public static Int32 Int32(Int64 iValue)
    {
        // A long far below the MIN_INT32 bound returns that bound instead of the wrapped low 32
        // bits a plain cast would give.
        if (iValue < ViConstValueDefine.MIN_INT32)
        {
            return ViConstValueDefine.MIN_INT32;
        }
        // The test is strict, so a value equal to MAX_INT32 falls through and returns the same
        // maximum.
        if (iValue < ViConstValueDefine.MAX_INT32)
        {
            return (Int32)iValue;
        }
       
        return ViConstValueDefine.MAX_INT32;
    }
    public static Int32 Int32(Int32 iValue)
    {
        return iValue;
    }
    public static Int32 Int32(UInt64 uiValue)
    {
        // An unsigned source cannot be negative, so only the upper bound is checked.
        if (uiValue < ViConstValueDefine.MAX_INT32)
        {
            return (Int32)uiValue;
        }

        return ViConstValueDefine.MAX_INT32;
    }
    public static Int32 Int32(UInt32 uiValue)
    {
        if (uiValue < ViConstValueDefine.MAX_INT32)
        {
            return (Int32)uiValue;
        }
        return ViConstValueDefine.MAX_INT32;
    }

    public static Int16 Int16(Int64 iValue)
    {
        // A plain cast of 40000 to Int16 would give -25536; here an out-of-range value returns the
        // bound instead.
        if (iValue < ViConstValueDefine.MIN_INT16)
        {
            return ViConstValueDefine.MIN_INT16;
        }
        if (iValue < ViConstValueDefine.MAX_INT16)
        {
            return (Int16)iValue;
        }
        return ViConstValueDefine.MAX_INT16;
    }
    public static Int16 Int16(Int32 iValue)
    {
        if (iValue < ViConstValueDefine.MIN_INT16)
        {
            return ViConstValueDefine.MIN_INT16;
        }
        if (iValue < ViConstValueDefine.MAX_INT16)
        {
            return (Int16)iValue;
        }
        return ViConstValueDefine.MAX_INT16;
    }
    public static Int16 Int16(Int16 iValue)
    {
        return iValue;
    }
    /// <summary>
    /// UInt64, UInt32 and UInt16 sources get only the upper check.
    /// </summary>
    public static Int16 Int16(UInt64 uiValue)
    {
        if (uiValue < ViConstValueDefine.MAX_INT16)
        {
            return (Int16)uiValue;
        }
        return ViConstValueDefine.MAX_INT16;
    }
    public static Int16 Int16(UInt32 uiValue)
    {
        if (uiValue < ViConstValueDefine.MAX_INT16)
        {
            return (Int16)uiValue;
        }
        return ViConstValueDefine.MAX_INT16;
    }
    public static Int16 Int16(UInt16 uiValue)
    {
        if (uiValue < ViConstValueDefine.MAX_INT16)
        {
            return (Int16)uiValue;
        }
        return ViConstValueDefine.MAX_INT16;
    }

    public static SByte Int8(Int32 iValue)
    {
        // Int8 overloads return SByte, clamped to the MIN_INT8 and MAX_INT8 bounds.
        if (iValue < ViConstValueDefine.MIN_INT8)
        {
            return ViConstValueDefine.MIN_INT8;
        }
        if (iValue < ViConstValueDefine.MAX_INT8)
        {
            return (SByte)iValue;
        }
        return ViConstValueDefine.MAX_INT8;
    }
    public static SByte Int8(Int16 iValue)
    {
        if (iValue < ViConstValueDefine.MIN_INT8)
        {
            return ViConstValueDefine.MIN_INT8;
        }
        if (iValue < ViConstValueDefine.MAX_INT8)
        {
            return (SByte)iValue;
        }
        return ViConstValueDefine.MAX_INT8;
    }
    public static SByte Int8(SByte iValue)
    {
        return iValue;
    }
    public static SByte Int8(UInt32 uiValue)
    {
        if (uiValue < ViConstValueDefine.MAX_INT8)
        {
            return (SByte)uiValue;
        }
        return ViConstValueDefine.MAX_INT8;
    }
    public static SByte Int8(UInt16 uiValue)
    {
        if (uiValue < ViConstValueDefine.MAX_INT8)
        {
            return (SByte)uiValue;
        }
        return ViConstValueDefine.MAX_INT8;
    }
    public static SByte Int8(Byte uiValue)
    {
        // A Byte such as 200 would wrap to -56 under a plain cast to SByte, so it returns the
        // MAX_INT8 bound.
        if (uiValue < ViConstValueDefine.MAX_INT8)
        {
            return (SByte)uiValue;
        }
        return ViConstValueDefine.MAX_INT8;
    }
    public static UInt32 UInt32(Int64 iValue)
    {
        // The upper bound is tested first, then negatives return 0.
        if (iValue > ViConstValueDefine.MAX_UINT32)
        {
            return ViConstValueDefine.MAX_UINT32;
        }
        // For example, -5 returns 0 rather than the large value a plain unsigned cast would
        // produce.
        if (iValue < 0)
        {
            return 0;
        }
        return (UInt32)iValue;
    }
    public static UInt32 UInt32(Int32 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT32)
        {
            return ViConstValueDefine.MAX_UINT32;
        }
        if (iValue < 0)
        {
            return 0;
        }
        return (UInt32)iValue;
    }
    public static UInt32 UInt32(UInt64 iValue)
    {
        // UInt64 sources cannot be negative, so only the cap applies.
        if (iValue > ViConstValueDefine.MAX_UINT32)
        {
            return ViConstValueDefine.MAX_UINT32;
        }
        return (UInt32)iValue;
    }
    public static UInt32 UInt32(UInt32 iValue)
    {
        return iValue;
    }

    public static UInt16 UInt16(Int64 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT16)
        {
            return ViConstValueDefine.MAX_UINT16;
        }
        if (iValue < 0)
        {
            return 0;
        }
        return (UInt16)iValue;
    }
    /// <summary>
    /// Same order as the 32-bit versions: cap first, then 0 for negatives.
    /// </summary>
    public static UInt16 UInt16(Int32 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT16)
        {
            return ViConstValueDefine.MAX_UINT16;
        }
        if (iValue < 0)
        {
            return 0;
        }
        return (UInt16)iValue;
    }
    public static UInt16 UInt16(Int16 iValue)
    {
        // Any non-negative Int16 fits in UInt16, so only negatives need handling.
        if (iValue < 0)
        {
            return 0;
        }
        return (UInt16)iValue;
    }
    public static UInt16 UInt16(UInt64 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT16)
        {
            return ViConstValueDefine.MAX_UINT16;
        }
        return (UInt16)iValue;
    }
    public static UInt16 UInt16(UInt32 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT16)
        {
            return ViConstValueDefine.MAX_UINT16;
        }
        return (UInt16)iValue;
    }
    public static UInt16 UInt16(UInt16 iValue)
    {
        return iValue;
    }

    public static Byte UInt8(Int32 iValue)
    {
        // UInt8 overloads return Byte: 300 returns the MAX_UINT8 bound, -1 returns 0, and 42 is
        // cast unchanged.
        if (iValue > ViConstValueDefine.MAX_UINT8)
        {
            return ViConstValueDefine.MAX_UINT8;
        }
        if (iValue < 0)
        {
            return 0;
        }
        return (Byte)iValue;
    }
    public static Byte UInt8(Int16 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT8)
        {
            return ViConstValueDefine.MAX_UINT8;
        }
        if (iValue < 0)
        {
            return 0;
        }
        return (Byte)iValue;
    }
    public static Byte UInt8(SByte iValue)
    {
        // Every non-negative SByte fits in a Byte, so only the sign is checked.
        if (iValue < 0)
        {
            return 0;
        }
        return (Byte)iValue;
    }
    public static Byte UInt8(UInt32 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT8)
        {
            return ViConstValueDefine.MAX_UINT8;
        }
        return (Byte)iValue;
    }
    public static Byte UInt8(UInt16 iValue)
    {
        if (iValue > ViConstValueDefine.MAX_UINT8)
        {
            return ViConstValueDefine.MAX_UINT8;
        }
        return (Byte)iValue;
    }
    public static Byte UInt8(Byte iValue)
    {
        return iValue;
    } 
}
