using System;

/// <summary>
/// Bounds of the integer types. The ones that fit an int are int constants, so they convert to
/// any integer type that holds their value.
/// </summary>
public static class ViConstValueDefine
{
	public const int MIN_INT8 = SByte.MinValue;
	public const int MAX_INT8 = SByte.MaxValue;
	public const int MAX_UINT8 = Byte.MaxValue;
	public const int MIN_INT16 = Int16.MinValue;
	public const int MAX_INT16 = Int16.MaxValue;
	public const int MAX_UINT16 = UInt16.MaxValue;
	public const int MIN_INT32 = Int32.MinValue;
	public const int MAX_INT32 = Int32.MaxValue;
	public const uint MAX_UINT32 = UInt32.MaxValue;
	public const long MAX_INT64 = Int64.MaxValue;
}
