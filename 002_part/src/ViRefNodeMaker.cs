using System.Collections.Generic;

/// <summary>
/// Pool of ViRefNode2 nodes per element type: Alloc hands out a node carrying data, DeAlloc
/// detaches it and takes it back, Destroy empties the pool.
/// </summary>
public static class ViRefNodeMaker<T>
{
	private static Stack<ViRefNode2<T>> s_pool = new Stack<ViRefNode2<T>>();

	public static ViRefNode2<T> Alloc(T data)
	{
		ViRefNode2<T> node = s_pool.Count > 0 ? s_pool.Pop() : new ViRefNode2<T>();
		node.Data = data;
		return node;
	}

	public static void DeAlloc(ref ViRefNode2<T> node)
	{
		if (node == null)
		{
			return;
		}
		node.Detach();
		node.Data = default(T);
		s_pool.Push(node);
		node = null;
	}

	public static void Destroy()
	{
		s_pool.Clear();
	}
}
