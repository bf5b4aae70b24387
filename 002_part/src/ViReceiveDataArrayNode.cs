/// <summary>
/// One element of a ViReceiveDataArray: the record node that holds its values.
/// </summary>
public class ViReceiveDataArrayNode<T>
{
    private T _property;

    public ViReceiveDataArrayNode(T property)
    {
        _property = property;
    }

    public T Property { get { return _property; } }
}
