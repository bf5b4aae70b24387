using System;

/// <summary>
/// Fixed-width little-endian integer conversion for the frame headers (length prefixes, frame
/// numbers). ViOStream and ViIStream use the same byte order, so a prefix written here reads back
/// through ViIStream.Read and the other way round, whatever the machine's own order.
/// </summary>
public static class ViBitConverter
{
    public static void GetBytes(int value, byte[] bytes)
    {
        GetBytes((uint)value, bytes);
    }

    public static void GetBytes(uint value, byte[] bytes)
    {
        bytes[0] = (byte)value;
        bytes[1] = (byte)(value >> 8);
        bytes[2] = (byte)(value >> 16);
        bytes[3] = (byte)(value >> 24);
    }

    public static UInt32 ToUInt32(byte[] bytes, int offset)
    {
        return (uint)bytes[offset] | ((uint)bytes[offset + 1] << 8) | ((uint)bytes[offset + 2] << 16) | ((uint)bytes[offset + 3] << 24);
    }
}
