using System.Collections.Generic;

/// <summary>
/// Reads typed values from the words of a typed command (".Name arg0 arg1 ..."), one word a
/// scalar. A list is its element count and then its elements. A word that does not parse returns
/// false and is not consumed; RemainLength is the count of words not read yet.
/// </summary>
public class ViStringIStream
{
    private delegate bool DeleParse<T>(string text, out T value);

    private List<string> _params;
    private int _current;

    public void Init(List<string> paramList)
    {
        _params = paramList;
        _current = 0;
    }

    public int RemainLength
    {
        get { return (_params == null) ? 0 : _params.Count - _current; }
    }

    private bool _Read<T>(DeleParse<T> parse, out T value)
    {
        if (RemainLength <= 0)
        {
            value = default(T);
            return false;
        }
        if (!parse(_params[_current], out value))
        {
            return false;
        }
        ++_current;
        return true;
    }

    public bool Read(out bool value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out byte value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out sbyte value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out short value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out ushort value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out int value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out uint value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out long value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out ulong value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out float value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out double value) { return _Read(ViStringSerialize.Read, out value); }
    public bool Read(out string value) { return _Read(ViStringSerialize.Read, out value); }

    public bool Read<T>(out List<T> list)
    {
        return ViSerializer<T>.Read(this, out list);
    }
}
