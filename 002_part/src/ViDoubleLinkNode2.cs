/// <summary>
/// Node of a double link list that carries its element in Data.
/// </summary>
public class ViDoubleLinkNode2<T> : ViDoubleLinkNode1<T>
{
	public T Data;

	public ViDoubleLinkNode2()
	{
	}

	public ViDoubleLinkNode2(T data)
	{
		Data = data;
	}
}
