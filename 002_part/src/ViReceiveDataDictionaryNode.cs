/// <summary>
/// One element of a ViReceiveDataDictionary: its key and the record node that holds its values.
/// </summary>
public class ViReceiveDataDictionaryNode<TKey, T>
{
    private TKey _key;
    private T _property;

    public ViReceiveDataDictionaryNode(TKey key, T property)
    {
        _key = key;
        _property = property;
    }

    public TKey Key { get { return _key; } }
    public T Property { get { return _property; } }
}
