/*
 * Keeps a client-side list of record nodes in step with the server. Start reads the whole list
 * when the slot's channel mask matches, and Update reads one op byte and applies it. Every element
 * is built by _ReadElement, which registers the record's slots with the record itself, reads its
 * values with the all-channels mask and links the record to this list as Parent. Elements that are
 * removed are ended and then cleared through _EndElement. End and Clear of the whole list first
 * walk every element.
 */
using System.Collections.Generic;

/// <summary>
/// Slot holding a list of records (TNode is the record's receive node, TProperty its plain
/// struct). Start form: [packed count] then each element's values. Update form: [u8 op] then
///   ADD   the new element's values (appended),
///   DEL   [packed index],
///   MOD   [packed index][u16 element slot][slot update],
///   CLEAR nothing,
///   RESET the start form.
/// A MOD reaches this list's callbacks through the changed leaf; the other ops invoke them here.
/// </summary>
public class ViReceiveDataArray<TNode, TProperty> : ViReceiveDataNode where TNode : ViReceiveDataNode, new()
{
    /// <summary>
    /// These op values are the first byte of every update form of this slot.
    /// </summary>
    public const byte ADD = 0;
    public const byte DEL = 1;
    public const byte MOD = 2;
    public const byte CLEAR = 3;
    public const byte RESET = 4;

    private List<ViReceiveDataArrayNode<TNode>> _array = new List<ViReceiveDataArrayNode<TNode>>();

    public List<ViReceiveDataArrayNode<TNode>> Array { get { return _array; } }
    public int Count { get { return _array.Count; } }
    public ViReceiveDataArrayNode<TNode> this[int index] { get { return _array[index]; } }

    public override int GetSize()
    {
        return 1;
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        _Register(channelMask, property);
    }

    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        if (_Match(channel))
        {
            _ReadAll(IS, entity);
        }
    }

    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        if (_Match(channelMask))
        {
            _ReadAll(IS, entity);
        }
    }

    public override void Update(byte channel, ViIStream IS, ViEntity entity)
    {
        byte op;
        // An unknown op is logged, and the method returns without reading further, so the rest of
        // the update stays unread.
        IS.Read(out op);
        int index;
        switch (op)
        {
            case ADD:
                _array.Add(_ReadElement(IS, entity));
                break;
            case DEL:
                // An index outside [0, Count) is logged by _ReadIndex and the op is dropped with
                // no callback; for example, DEL 3 on a 3-element list does nothing.
                if (!_ReadIndex(IS, out index))
                {
                    return;
                }
                _EndElement(_array[index].Property, entity);
                _array.RemoveAt(index);
                break;
            case MOD:
                if (_ReadIndex(IS, out index))
                {
                    // The element reads its own u16 slot and updates that leaf, whose _OnUpdated
                    // reaches this list through Parent, so returning here avoids a second
                    // callback.
                    _array[index].Property.OnPropertyUpdate(channel, IS, entity);
                }
                return;
            case CLEAR:
                _EndAll(entity);
                break;
            case RESET:
                // The list is emptied first because _ReadAll appends, so the start form replaces
                // the elements instead of adding to them.
                _EndAll(entity);
                _ReadAll(IS, entity);
                break;
            default:
                ViDebuger.Warning("ViReceiveDataArray.Update: bad op " + op);
                return;
        }
        // List ops pass no old value; callbacks read the list itself.
        _OnUpdated(channel, null);
    }

    public override void End(ViEntity entity)
    {
        for (int i = 0; i < _array.Count; ++i)
        {
            _array[i].Property.End(entity);
        }
        base.End(entity);
    }

    public override void Clear()
    {
        for (int i = 0; i < _array.Count; ++i)
        {
            _array[i].Property.Clear();
        }
        _array.Clear();
        base.Clear();
    }

    private void _ReadAll(ViIStream IS, ViEntity entity)
    {
        int count;
        // The count is rejected before any element is built if it fails to read, is negative, or
        // exceeds the bytes left, and then nothing more is read.
        if (!IS.ReadPacked(out count) || count < 0 || count > IS.RemainLength)
        {
            ViDebuger.Warning("ViReceiveDataArray.Start.size Error");
            return;
        }
        for (int i = 0; i < count; ++i)
        {
            _array.Add(_ReadElement(IS, entity));
        }
    }

    private ViReceiveDataArrayNode<TNode> _ReadElement(ViIStream IS, ViEntity entity)
    {
        TNode node = new TNode();
        // StartByArray comes first: it registers the record's slots with the record, and the
        // MAX_UINT16 mask in Start then matches every one of them.
        node.StartByArray();
        node.Start(ViConstValueDefine.MAX_UINT16, IS, entity);
        // Parent makes leaf changes inside this element also invoke this list's CallbackList.
        node.Parent = this;
        return new ViReceiveDataArrayNode<TNode>(node);
    }

    private bool _ReadIndex(ViIStream IS, out int index)
    {
        if (IS.ReadPacked(out index) && index >= 0 && index < _array.Count)
        {
            return true;
        }
        ViDebuger.Warning("ViReceiveDataArray.Update: bad index " + index);
        return false;
    }

    private static void _EndElement(TNode node, ViEntity entity)
    {
        // End runs while the element still has its values; Clear then drops its callbacks and
        // resets them.
        node.End(entity);
        node.Clear();
    }

    private void _EndAll(ViEntity entity)
    {
        for (int i = 0; i < _array.Count; ++i)
        {
            _EndElement(_array[i].Property, entity);
        }
        // This list's own CallbackList is not cleared here, so its callbacks stay attached across
        // CLEAR and RESET.
        _array.Clear();
    }
}
