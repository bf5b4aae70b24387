using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Growable binary output buffer of the Vi protocol; ViIStream reads the same layout. Numbers are
/// fixed-width little-endian (bool and byte one byte, float and double IEEE). Counts are packed
/// (AppendPacked: 7 bits a byte, low bits first, the high bit marks a following byte). A string is
/// the packed count of its UTF-8 bytes and the bytes, a list the packed element count and the
/// elements, a nested ViOStream its packed length and its bytes. A byte array is copied raw.
/// </summary>
public class ViOStream
{
    private byte[] _cache;
    private int _length;

    public ViOStream()
        : this(256)
    {
    }

    public ViOStream(int capacity)
    {
        _cache = new byte[Math.Max(capacity, 16)];
    }

    /// <summary>
    /// The buffer itself; only the first Length bytes are written.
    /// </summary>
    public byte[] Cache { get { return _cache; } }
    public int Length { get { return _length; } }

    public void Reset()
    {
        _length = 0;
    }

    /// <summary>
    /// Grows the buffer for size more bytes and returns them.
    /// </summary>
    private Span<byte> _Reserve(int size)
    {
        int offset = _length;
        if (_length + size > _cache.Length)
        {
            Array.Resize(ref _cache, Math.Max(_cache.Length * 2, _length + size));
        }
        _length += size;
        return _cache.AsSpan(offset, size);
    }

    public void Append(bool value) { Append(value ? (byte)1 : (byte)0); }
    public void Append(byte value) { _Reserve(1)[0] = value; }
    public void Append(sbyte value) { Append((byte)value); }
    public void Append(short value) { BinaryPrimitives.WriteInt16LittleEndian(_Reserve(2), value); }
    public void Append(ushort value) { BinaryPrimitives.WriteUInt16LittleEndian(_Reserve(2), value); }
    public void Append(int value) { BinaryPrimitives.WriteInt32LittleEndian(_Reserve(4), value); }
    public void Append(uint value) { BinaryPrimitives.WriteUInt32LittleEndian(_Reserve(4), value); }
    public void Append(long value) { BinaryPrimitives.WriteInt64LittleEndian(_Reserve(8), value); }
    public void Append(ulong value) { BinaryPrimitives.WriteUInt64LittleEndian(_Reserve(8), value); }
    public void Append(float value) { BinaryPrimitives.WriteSingleLittleEndian(_Reserve(4), value); }
    public void Append(double value) { BinaryPrimitives.WriteDoubleLittleEndian(_Reserve(8), value); }

    /// <summary>
    /// A null string is written as the empty one.
    /// </summary>
    public void Append(string value)
    {
        int count = (value == null) ? 0 : Encoding.UTF8.GetByteCount(value);
        AppendPacked(count);
        if (count > 0)
        {
            Encoding.UTF8.GetBytes(value, _Reserve(count));
        }
    }

    public void Append(byte[] bytes)
    {
        Append(bytes, 0, bytes.Length);
    }

    public void Append(byte[] bytes, int offset, int count)
    {
        // Appending this stream's own Cache is safe: a resize copies, and the source span keeps
        // the old array.
        bytes.AsSpan(offset, count).CopyTo(_Reserve(count));
    }

    public void Append(ViOStream OS)
    {
        AppendPacked(OS.Length);
        Append(OS.Cache, 0, OS.Length);
    }

    public void Append<T>(List<T> list)
    {
        ViSerializer<T>.Append(this, list);
    }

    public void AppendPacked(int value)
    {
        uint left = (uint)value;
        while (left >= 0x80)
        {
            Append((byte)(left | 0x80));
            left >>= 7;
        }
        Append((byte)left);
    }

    /// <summary>
    /// Overwrites count bytes at offset, which must already be written (a reserved header).
    /// </summary>
    public void _SetValue(int offset, byte[] bytes, int count)
    {
        Array.Copy(bytes, 0, _cache, offset, count);
    }
}
