/*
 * Pools list nodes. New takes a node from the free list or builds a new one, and Delete returns
 * nodes to the free list for reuse.
 */
using System;

public class ViRouteAlloc<T> where T : new()
{
	private ViDoubleLink2<T> _nodes = new ViDoubleLink2<T>();

	public ViRouteAlloc()
	{
	}

	public ViDoubleLinkNode2<T> New()
	{
		if(_nodes.IsEmpty())
		{
			// For value types default(T) is non-null and is used directly. For reference types a
			// new T is created through the parameterless constructor.
			return new ViDoubleLinkNode2<T>(default(T) != null? default(T) : Activator.CreateInstance<T>());
		}

		var ret = _nodes.GetHead();
		// Detaching takes the node off the free list before it is handed out.
		ret.Detach();
        
        return ret;
    }
    
    public void Delete(ViDoubleLinkNode2<T> node)
    {
		if(node != null)
			_nodes.PushBack(node);
    }
    
    public void Delete(ViDoubleLink2<T> nodes)
    {
		_nodes.PushBack(nodes);
    }

	public void Clear()
	{
		_nodes.Clear();
	}
}
