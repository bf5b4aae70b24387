/*
 * Reads numbers, packed counts, UTF-8 strings and raw bytes from a window [offset, offset +
 * length) of a caller's array. Every read goes through _Take, which checks the bytes left in the
 * window and then either moves the position forward or sets the error flag. Until Init is called,
 * the buffer is empty and any read of one or more bytes fails. Only Init clears the error flag, so
 * a caller can chain reads and check Error once. Reads made of several parts, the string and the
 * packed int, put the position back when any part fails.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Reads the layout that ViOStream writes from a window of a byte array. A read past the window
/// returns false, leaves the value at its default and sets Error; the position does not move.
/// </summary>
public class ViIStream
{
    /// <summary>
    /// A shared zero-length array, so a stream that was never initialised still has a non-null
    /// buffer.
    /// </summary>
    private static readonly byte[] EMPTY = new byte[0];

    private byte[] _buffer = EMPTY;
    private int _current;
    private int _end;
    private bool _error;

    /// <summary>
    /// Reads length bytes of buffer from offset on; the bytes are not copied.
    /// </summary>
    public void Init(byte[] buffer, int offset, int length)
    {
        _buffer = buffer;
        _current = offset;
        _end = offset + length;
        _error = false;
    }

    public byte[] Buffer { get { return _buffer; } }
    public int Current { get { return _current; } }
    public int RemainLength { get { return _end - _current; } }
    public bool Error { get { return _error; } }

    private bool _Take(int size, out int offset)
    {
        offset = _current;
        // Testing against the bytes left, and not against _current + size, cannot overflow. The
        // negative test rejects a count that decoded below zero. For example, with 2 bytes left,
        // _Take(4) fails and offset keeps the unchanged position.
        if (size < 0 || size > _end - _current)
        {
            _error = true;
            return false;
        }
        _current += size;
        return true;
    }

    public bool Read(out bool value)
    {
        byte b;
        bool ok = Read(out b);
        // Any nonzero byte reads as true.
        value = (b != 0);
        return ok;
    }

    public bool Read(out byte value)
    {
        int at;
        bool ok = _Take(1, out at);
        value = ok ? _buffer[at] : (byte)0;
        return ok;
    }

    public bool Read(out sbyte value)
    {
        byte b;
        bool ok = Read(out b);
        value = (sbyte)b;
        return ok;
    }

    public bool Read(out short value)
    {
        int at;
        bool ok = _Take(2, out at);
        value = ok ? BinaryPrimitives.ReadInt16LittleEndian(_buffer.AsSpan(at)) : (short)0;
        return ok;
    }

    public bool Read(out ushort value)
    {
        int at;
        bool ok = _Take(2, out at);
        value = ok ? BinaryPrimitives.ReadUInt16LittleEndian(_buffer.AsSpan(at)) : (ushort)0;
        return ok;
    }

    public bool Read(out int value)
    {
        int at;
        bool ok = _Take(4, out at);
        value = ok ? BinaryPrimitives.ReadInt32LittleEndian(_buffer.AsSpan(at)) : 0;
        return ok;
    }

    public bool Read(out uint value)
    {
        int at;
        bool ok = _Take(4, out at);
        value = ok ? BinaryPrimitives.ReadUInt32LittleEndian(_buffer.AsSpan(at)) : 0;
        return ok;
    }

    public bool Read(out long value)
    {
        int at;
        bool ok = _Take(8, out at);
        value = ok ? BinaryPrimitives.ReadInt64LittleEndian(_buffer.AsSpan(at)) : 0;
        return ok;
    }

    public bool Read(out ulong value)
    {
        int at;
        bool ok = _Take(8, out at);
        value = ok ? BinaryPrimitives.ReadUInt64LittleEndian(_buffer.AsSpan(at)) : 0;
        return ok;
    }

    public bool Read(out float value)
    {
        int at;
        bool ok = _Take(4, out at);
        value = ok ? BinaryPrimitives.ReadSingleLittleEndian(_buffer.AsSpan(at)) : 0;
        return ok;
    }

    public bool Read(out double value)
    {
        int at;
        bool ok = _Take(8, out at);
        value = ok ? BinaryPrimitives.ReadDoubleLittleEndian(_buffer.AsSpan(at)) : 0;
        return ok;
    }

    public bool Read(out string value)
    {
        value = string.Empty;
        int count;
        int at;
        // The start is saved because ReadPacked can succeed and the following _Take still fail,
        // and the count bytes must then be given back too.
        int start = _current;
        if (!ReadPacked(out count) || !_Take(count, out at))
        {
            _current = start;
            return false;
        }
        value = Encoding.UTF8.GetString(_buffer, at, count);
        return true;
    }

    /// <summary>
    /// Copies the next count bytes into bytes, which is replaced when it is null or too short.
    /// </summary>
    public bool Read(ref byte[] bytes, int count)
    {
        int at;
        if (!_Take(count, out at))
        {
            return false;
        }
        // An array longer than count is kept, and only its first count bytes are overwritten. On
        // failure the array is left untouched.
        if (bytes == null || bytes.Length < count)
        {
            bytes = new byte[count];
        }
        Array.Copy(_buffer, at, bytes, 0, count);
        return true;
    }

    public bool Read<T>(out List<T> list)
    {
        ViSerializer<T>.Read(this, out list);
        // This also returns false when an earlier read on this stream had already set Error.
        return !_error;
    }

    public bool ReadPacked(out int value)
    {
        uint result = 0;
        int start = _current;
        // This allows up to five bytes, at shifts 0, 7, 14, 21 and 28. For example, 0xAC 0x02
        // gives 44 | (2 << 7) = 300.
        for (int shift = 0; shift < 35; shift += 7)
        {
            byte b;
            if (!Read(out b))
            {
                break;
            }
            result |= (uint)(b & 0x7F) << shift;
            if ((b & 0x80) == 0)
            {
                // The cast from uint brings back a negative int that AppendPacked wrote in five
                // bytes.
                value = (int)result;
                return true;
            }
        }
        // This is reached when a byte is missing or five bytes all carried the continuation bit.
        // The position goes back to the start of the count.
        _current = start;
        _error = true;
        value = 0;
        return false;
    }
}
