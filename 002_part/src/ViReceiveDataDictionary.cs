/*
 * Keeps a client-side map from key to record node in step with the server, with elements addressed
 * by a key that ViSerializer<TKey> reads. Start reads every pair when the channel mask matches,
 * and Update reads one op byte and dispatches on it. _ReadElement builds each record, registers
 * its slots with itself, reads it with the all-channels mask and links it here as Parent. A key
 * that is already present has its old record ended and cleared before the new one takes its place,
 * so SET and a repeated key in the start form both replace rather than add.
 */
using System.Collections.Generic;

/// <summary>
/// Slot holding records by key (TNode is the record's receive node, TProperty its plain struct).
/// Start form: [packed count] then each [key][element values]. Update form: [u8 op] then
///   SET   [key][element values] (adds, or replaces the element of that key),
///   DEL   [key],
///   MOD   [key][u16 element slot][slot update],
///   CLEAR nothing,
///   RESET the start form.
/// A MOD reaches this dictionary's callbacks through the changed leaf; the other ops invoke them.
/// </summary>
public class ViReceiveDataDictionary<TKey, TNode, TProperty> : ViReceiveDataNode where TNode : ViReceiveDataNode, new()
{
    public const byte SET = 0;
    public const byte DEL = 1;
    public const byte MOD = 2;
    public const byte CLEAR = 3;
    public const byte RESET = 4;

    private Dictionary<TKey, ViReceiveDataDictionaryNode<TKey, TNode>> _array = new Dictionary<TKey, ViReceiveDataDictionaryNode<TKey, TNode>>();

    public Dictionary<TKey, ViReceiveDataDictionaryNode<TKey, TNode>> Array { get { return _array; } }
    public int Count { get { return _array.Count; } }

    public bool TryGetValue(TKey key, out TNode value)
    {
        ViReceiveDataDictionaryNode<TKey, TNode> node;
        bool found = _array.TryGetValue(key, out node);
        // A missing key gives null, which the TNode : ViReceiveDataNode constraint allows.
        value = found ? node.Property : null;
        return found;
    }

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
        IS.Read(out op);
        TKey key;
        TNode node;
        switch (op)
        {
            case SET:
                _ReadElement(IS, entity);
                break;
            case DEL:
                // DEL of a key that is not present returns with no callback.
                ViSerializer<TKey>.Read(IS, out key);
                if (!TryGetValue(key, out node))
                {
                    return;
                }
                _EndElement(node, entity);
                _array.Remove(key);
                break;
            case MOD:
                ViSerializer<TKey>.Read(IS, out key);
                if (TryGetValue(key, out node))
                {
                    // The record reads its u16 slot itself, and its leaf's callbacks bubble here
                    // through Parent, so no callback is invoked at this level.
                    node.OnPropertyUpdate(channel, IS, entity);
                }
                else
                {
                    // When the key is missing, the slot number and its update stay unread in the
                    // stream.
                    ViDebuger.Warning("ViReceiveDataDictionary.Update: no key " + key);
                }
                return;
            case CLEAR:
                _EndAll(entity);
                break;
            case RESET:
                // Every pair is ended and removed before the start form is read, so keys absent
                // from the new form disappear.
                _EndAll(entity);
                _ReadAll(IS, entity);
                break;
            default:
                ViDebuger.Warning("ViReceiveDataDictionary.Update: bad op " + op);
                return;
        }
        // Map ops pass no old value; callbacks read the map itself.
        _OnUpdated(channel, null);
    }

    public override void End(ViEntity entity)
    {
        // Records are ended but kept here; Clear afterwards resets them and empties the map.
        foreach (var pair in _array)
        {
            pair.Value.Property.End(entity);
        }
        base.End(entity);
    }

    public override void Clear()
    {
        foreach (var pair in _array)
        {
            pair.Value.Property.Clear();
        }
        _array.Clear();
        base.Clear();
    }

    private void _ReadAll(ViIStream IS, ViEntity entity)
    {
        int count;
        // The count is rejected before any pair is read if it fails to read, is negative, or
        // exceeds the bytes left.
        if (!IS.ReadPacked(out count) || count < 0 || count > IS.RemainLength)
        {
            ViDebuger.Warning("ViReceiveDataDictionary.Start.size Error");
            return;
        }
        for (int i = 0; i < count; ++i)
        {
            _ReadElement(IS, entity);
        }
    }

    private void _ReadElement(ViIStream IS, ViEntity entity)
    {
        TKey key;
        // The key precedes the element values, as in the [key][element values] form.
        ViSerializer<TKey>.Read(IS, out key);
        TNode node = new TNode();
        node.StartByArray();
        node.Start(ViConstValueDefine.MAX_UINT16, IS, entity);
        node.Parent = this;
        TNode oldNode;
        // The old record is looked up only after the new one is read, so the stream is consumed
        // the same way for new and existing keys; SET of key 5 twice leaves one record, the
        // second.
        if (TryGetValue(key, out oldNode))
        {
            _EndElement(oldNode, entity);
        }
        _array[key] = new ViReceiveDataDictionaryNode<TKey, TNode>(key, node);
    }

    private static void _EndElement(TNode node, ViEntity entity)
    {
        node.End(entity);
        node.Clear();
    }

    private void _EndAll(ViEntity entity)
    {
        foreach (var pair in _array)
        {
            _EndElement(pair.Value.Property, entity);
        }
        // This map's own CallbackList is kept, so its callbacks survive CLEAR and RESET.
        _array.Clear();
    }
}
