/// <summary>
/// Node of a ViRefList1: the element itself derives from it. Detaching it while its list is
/// being walked moves the walk on to the next node.
/// </summary>
public class ViRefNode1<T> : ViDoubleLinkNode1<T>
{
}
