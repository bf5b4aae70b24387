/// <summary>
/// Keeps the auras of one channel in a list sorted by ChannelWeight, highest first. InsertSortList
/// walks from the head and inserts before the first strictly lower weight, so equal weights queue
/// behind earlier ones. For example, weights 5, 3 plus a new 4 give 5, 4, 3, and a new 3 goes after
/// the old 3. Attach reports whether the node became head. OpenChannelAura activates and
/// CloseChannelAura deactivates the second aura; both do nothing when fewer than two exist.
/// </summary>
public class UnitAuraChannel
{
    private ViDoubleLink2<UnitAura> _list = new ViDoubleLink2<UnitAura>();

    public UnitAuraChannel()
    {

    }

    public bool Attach(ViDoubleLinkNode2<UnitAura> node)
    {
        InsertSortList(node);
        
        return _list.GetHead() == node;
    }

    public void Detach(ViDoubleLinkNode2<UnitAura> node)
    {
        if(_list.IsEmpty() || !node.IsAttach())
        {
            return;
        }

        node.Detach();
    }

    public void OpenChannelAura()
    {
        if(_list.IsEmpty())
        {
            return;
        }

        ViDoubleLinkNode2<UnitAura> node = _list.GetHead();

        ViDoubleLink2<UnitAura>.Next(ref node);

        if(_list.IsEnd(node))
        {
            return;
        }

        UnitAura aura = node.Data;

        aura.Active(false);
    }

    public void CloseChannelAura()
    {
        if(_list.IsEmpty())
        {
            return;
        }

        ViDoubleLinkNode2<UnitAura> headNode = _list.GetHead();

        ViDoubleLink2<UnitAura>.Next(ref headNode);

        if (!_list.IsEnd(headNode))
        {
            UnitAura aura = headNode.Data;

            ViDoubleLink2<UnitAura>.Next(ref headNode);

            aura.Deactive(false);
        }
    }

    public void InsertSortList(ViDoubleLinkNode2<UnitAura> node)
    {
        UnitAura aura = node.Data;

        ViDoubleLinkNode2<UnitAura> pos = _list.GetHead();
        while (!_list.IsEnd(pos))
        {
            UnitAura cur = pos.Data;

            if (aura.ChannelWeight > cur.ChannelWeight)
            {
                break;
            }

            ViDoubleLink2<UnitAura>.Next(ref pos);
        }

        ViDoubleLink2<UnitAura>.PushBefore(pos, node);
    }

    public UnitAura GetHead()
    {
        if(_list.IsEmpty()) 
        {
            return null;
        }

        ViDoubleLinkNode2<UnitAura> node = _list.GetHead();

        return node.Data;
    }
}
