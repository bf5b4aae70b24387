/// <summary>
/// Node of a ViRefList2 that carries its element in Data.
/// </summary>
public class ViRefNode2<T> : ViRefNode1<T>, ViDeletableInterface
{
	public T Data;

	public ViRefNode2()
	{
	}

	public ViRefNode2(T data)
	{
		Data = data;
	}

	public void Destroy()
	{
		Detach();
		Data = default(T);
	}
}
