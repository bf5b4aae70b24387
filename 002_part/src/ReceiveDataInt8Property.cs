/*
 * Wraps a signed and an unsigned 8-bit receive value, each as a node that forwards Start, End,
 * Clear and registration to an inner value object. After each Start the wrapper sets itself as the
 * inner value's Parent. Both report a size of 1 and convert implicitly into plain Int8Property or
 * UInt8Property records by casting the inner value.
 */
using System;

public class ReceiveDataInt8Property : ViReceiveDataNode
{
    /// <summary>
    /// Builds a fresh Int8Property that holds the inner value cast to SByte.
    /// </summary>
    public static implicit operator Int8Property(ReceiveDataInt8Property data)
    {
        return new Int8Property()
        {
            Value = (SByte)data.Value,
        };
    }
    /// <summary>
    /// Hides the base SIZE and is what GetSize returns.
    /// </summary>
    public new static readonly Int32 SIZE = 1;
    public override Int32 GetSize()
    {
        return SIZE;
    }

    public ViReceiveDataInt8 Value = new ViReceiveDataInt8();
    public override void Start(Byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        // Parent is assigned only after the inner Start returns, so the inner Start runs before
        // the link to this wrapper is set.
        Value.Parent = this;
    }
    public override void Start(UInt16 channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        // The inner value ends first and the base node ends after it; Clear keeps the same order.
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
    public override void StartByArray()
    {
        // Registers the inner value with the MAX_UINT16 mask and this wrapper as the property, so
        // starting from an array needs no mask from the caller.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
}
public class ReceiveDataUInt8Property : ViReceiveDataNode
{
    /// <summary>
    /// Same as the signed case, but the inner value is cast to Byte.
    /// </summary>
    public static implicit operator UInt8Property(ReceiveDataUInt8Property data)
    {
        return new UInt8Property()
        {
            Value = (Byte)data.Value,
        };
    }
    public new static readonly Int32 SIZE = 1;
    public override Int32 GetSize()
    {
        return SIZE;
    }

    public ViReceiveDataUInt8 Value = new ViReceiveDataUInt8();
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
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
}
