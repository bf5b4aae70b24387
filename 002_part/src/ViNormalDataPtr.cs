/// <summary>
/// An optional record value (the "Ptr" fields of the protocol). On the wire a flag byte (0 empty,
/// 1 set), then the value through ViSerializer&lt;T&gt; when set; the keyed form stores the flag
/// under head and the value under head.Data.
/// </summary>
public struct ViNormalDataPtr<T>
{
    private bool _hasValue;
    private T _data;

    public ViNormalDataPtr(T data)
    {
        _hasValue = true;
        _data = data;
    }

    public bool HasValue { get { return _hasValue; } }

    /// <summary>
    /// The value, or T's default when empty.
    /// </summary>
    public T Data { get { return _data; } }

    public void Print(ViOStream OS)
    {
        OS.Append(_hasValue);
        if (_hasValue)
        {
            ViSerializer<T>.Append(OS, _data);
        }
    }

    public void Load(ViIStream IS)
    {
        IS.Read(out _hasValue);
        _data = default(T);
        if (_hasValue)
        {
            ViSerializer<T>.Read(IS, out _data);
        }
    }

    public void Print(string head, ViStringDictionaryStream OS)
    {
        ViSerializer<bool>.Append(OS, head, _hasValue);
        if (_hasValue)
        {
            ViSerializer<T>.Append(OS, head + ".Data", _data);
        }
    }

    public void Load(string head, ViStringDictionaryStream IS)
    {
        ViSerializer<bool>.Read(IS, head, out _hasValue);
        _data = default(T);
        if (_hasValue)
        {
            ViSerializer<T>.Read(IS, head, out _data);
        }
    }
}
