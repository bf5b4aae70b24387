/*
 * Receive-side node for a UInt32Property that holds one ViReceiveDataUInt32 leaf. Start reads the
 * leaf from the stream and makes this node its parent. End and Clear pass to the leaf before the
 * base class. The implicit conversion turns the current value into a plain UInt32Property.
 */
using System;

/// <summary>
/// Receive node of a UInt32Property: its one Value leaf (the shape of ReceiveDataUInt8Property).
/// </summary>
public class ReceiveDataUInt32Property : ViReceiveDataNode
{
    /// <summary>
    /// Takes the leaf's current value through the cast; the struct returned is a separate copy.
    /// </summary>
    public static implicit operator UInt32Property(ReceiveDataUInt32Property data)
    {
        return new UInt32Property()
        {
            Value = (UInt32)data.Value,
        };
    }
    /// <summary>
    /// A single leaf, so the size is one.
    /// </summary>
    public new static readonly Int32 SIZE = 1;
    public override Int32 GetSize()
    {
        return SIZE;
    }

    public ViReceiveDataUInt32 Value = new ViReceiveDataUInt32();
    public override void Start(Byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        Value.Parent = this;
    }
    public override void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        base.Clear();
    }

    public void RegisterTo(UInt16 channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    /// <summary>
    /// As an array element, the node registers its leaf into itself under the MAX_UINT16 mask.
    /// </summary>
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
}
