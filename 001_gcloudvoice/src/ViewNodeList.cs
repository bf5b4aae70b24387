/// <summary>
/// Array of ViewNodes for one owner, one per faction number from 0 through the current space's
/// FactionCount. Init needs SpaceControllor.CurrentSpace set; faction numbers at or beyond the
/// array get 0 or false.
/// </summary>
public class ViewNodeList<T>
{
    ViewNode<T>[] _nodes = null;
    public ViewNode<T>[] Nodes => _nodes;


    public void Init(T entity)
    {
        int size = SpaceControllor.CurrentSpace.FactionCount;
        _nodes = new ViewNode<T>[size + 1];
        for(int i=0;i<=size;i++)
        {
            _nodes[i] = new ViewNode<T>(entity);
        }
    }

    public void Clear()
    {
        if(_nodes == null)
        {
            return;
        }

        for(int i=0;i<_nodes.Length;i++)
        {
            _nodes[i].Clear();
        }
    }

    public int RefCount(int faction)
    {
        if (faction < _nodes.Length)
        {
            return _nodes[faction].RefCount;
        }
        return 0;
    }

    public bool IsAttach(int faction)
    {
        if (faction < _nodes.Length)
        {
            return _nodes[faction].IsAttach();
        }
        return false;
    }

    public bool Add(int faction)
    {
        // True only for the faction's first reference, which Detector.AddFaction relies on.
        if(faction < _nodes.Length)
        {
            return _nodes[faction].Add();
        }
        return false;
    }

    public bool Dec(int faction)
    {
        if (faction < _nodes.Length)
        {
            return _nodes[faction].Dec();
        }
        return false;
    }
}
