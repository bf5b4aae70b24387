using System.Collections.Generic;

/// <summary>
/// Root of a tree of values that the server keeps in step on the client (an entity's
/// *ReceiveProperty), and base of every node of such a tree. The leaves, arrays, dictionaries and
/// pointers register here in field order (RegisterTo), and that order numbers their slots.
/// StartProperty reads the enter message: each field whose channel mask shares a bit with the
/// entity's mask, in field order. An update is [u16 slot][that slot's update].
/// </summary>
public class ViReceiveProperty
{
    private List<ViReceiveDataNode> _propertyList = new List<ViReceiveDataNode>();

    /// <summary>
    /// Room for size slots (SIZE: the leaves, arrays, dictionaries and pointers of the tree).
    /// </summary>
    public void ReservePropertySize(int size)
    {
        if (_propertyList.Capacity < size)
        {
            _propertyList.Capacity = size;
        }
    }

    /// <summary>
    /// Indexed properties (INDEX_PROPERTY_COUNT) take slots after the registered ones.
    /// </summary>
    public void ReserveIdxPropertySize(int size)
    {
        ReservePropertySize(_propertyList.Count + size);
    }

    /// <summary>
    /// Called by RegisterTo: the node takes the next slot.
    /// </summary>
    public void AddProperty(ViReceiveDataNode property)
    {
        _propertyList.Add(property);
    }

    public void OnUpdate(ushort index, byte channel, ViIStream IS, ViEntity entity)
    {
        if (index >= _propertyList.Count)
        {
            ViDebuger.Warning("ViReceiveProperty.OnUpdate: no slot " + index);
            return;
        }
        _propertyList[index].Update(channel, IS, entity);
    }

    public virtual void OnPropertyUpdate(byte channel, ViIStream IS, ViEntity entity)
    {
        ushort index;
        IS.Read(out index);
        OnUpdate(index, channel, IS, entity);
    }

    public virtual void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
    {
    }

    public virtual void EndProperty(ViEntity entity)
    {
    }

    public virtual void Clear()
    {
    }
}
