/// <summary>
/// Reference-counted wrapper around one entity's list node; Add reports true only on the 0 to 1
/// step and Dec only on the 1 to 0 step, so callers act once per faction.
/// </summary>
public class ViewNode<T> : ViDeletableInterface
{
    int _refCount = 0;
    ViRefNode2<T> _node;

    public ViewNode(T entity)
    {
        _node = new ViRefNode2<T>(entity);
    }

    public void Destroy()
    {
        _node.Destroy();
        _node = null;
    }

    public void Clear()
    {
        // Detaches and resets the count to zero however many adds were made.
        Detach();
        _refCount = 0;
    }

    public int RefCount => _refCount;

    public ViRefNode2<T> Node => _node;

    public void Detach()
    {
        _node.Detach();
    }

    public bool IsAttach()
    {
        return _node.IsAttach();
    }

    public bool Add()
    {
        return _refCount++ == 0;
    }

    public bool Dec()
    {
        return (--_refCount) == 0;
    }
}
