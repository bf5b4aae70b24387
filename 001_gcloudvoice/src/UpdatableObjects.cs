/// <summary>
/// Static, so each closed type T has its own list shared by the whole program.
/// </summary>
public class UpdatableObjects<T> where T : UpdatableInterface
{
	static ViRefList2<T> _list = new ViRefList2<T>();
	static ViRefList2<T> _walkList = new ViRefList2<T>();

	public static void Attach( ViRefNode2<T> node )
	{
		UpdatableObjects<T>._list.Push( node );
	}

	/// <summary>
	/// Advances before calling Update, so the walk does not depend on the current node staying in
	/// the list. It walks the nodes attached before it: one attached during it (an event a handler
	/// raises) waits for the next update.
	/// </summary>
	public static void Update( float deltaTime )
	{
		UpdatableObjects<T>._walkList.PushBack( UpdatableObjects<T>._list );
		UpdatableObjects<T>._walkList.BeginIterator();
		while( UpdatableObjects<T>._walkList.IsEnd() == false )
		{
			ViRefNode2<T> node = UpdatableObjects<T>._walkList.CurrentNode;
			UpdatableObjects<T>._walkList.Next();
			node.Data.Update( deltaTime );
		}
	}
    public static void Clear()
    {
        _list.Clear();
    }

    public static void Destroy()
    {
        UpdatableObjects<T>._list.Destroy();
    }
}
