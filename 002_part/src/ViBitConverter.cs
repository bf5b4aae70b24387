using System;
using System.Buffers.Binary;

/// <summary>
/// Fixed-width little-endian integer conversion for the frame headers (length prefixes, frame
/// numbers). ViOStream and ViIStream use the same byte order, so a prefix written here reads back
/// through ViIStream.Read and the other way round, whatever the machine's own order.
/// </summary>
public static class ViBitConverter
{
    public static void GetBytes(int value, byte[] bytes)
    {
        BinaryPrimitives.WriteInt32LittleEndian(bytes, value);
    }

    public static void GetBytes(uint value, byte[] bytes)
    {
        BinaryPrimitives.WriteUInt32LittleEndian(bytes, value);
    }

    public static UInt32 ToUInt32(byte[] bytes, int offset)
    {
        return BinaryPrimitives.ReadUInt32LittleEndian(bytes.AsSpan(offset));
    }
}
