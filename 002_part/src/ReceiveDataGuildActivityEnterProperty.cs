/*
 * Holds two received signed 16-bit counts under one node and converts them into a
 * GuildActivityEnterProperty. Start, End, Clear and RegisterTo each send the call to EnterCount
 * and then to BuyCount. Start also makes this node their Parent, and End and Clear finish with the
 * base class. StartByArray registers both children on this node.
 */
using UnityEngine;

public class ReceiveDataGuildActivityEnterProperty : ViReceiveDataNode
{
    public ViReceiveDataInt16 EnterCount = new ViReceiveDataInt16();
    public ViReceiveDataInt16 BuyCount = new ViReceiveDataInt16();

    /// <summary>
    /// SIZE (2) equals the two child fields, and GetSize reports it.
    /// </summary>
    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        EnterCount.Start(channel, IS, entity); EnterCount.Parent = this;
        BuyCount.Start(channel, IS, entity); BuyCount.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        EnterCount.Start(channelMask, IS, entity); EnterCount.Parent = this;
        BuyCount.Start(channelMask, IS, entity); BuyCount.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        EnterCount.End(entity);
        BuyCount.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        EnterCount.Clear();
        BuyCount.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        EnterCount.RegisterTo(channelMask, property);
        BuyCount.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Casts each child to short, so the values lie between -32768 and 32767. A new object is built
    /// on each conversion.
    /// </summary>
    public static implicit operator GuildActivityEnterProperty(ReceiveDataGuildActivityEnterProperty data)
    {
        return new GuildActivityEnterProperty
        {
            EnterCount = (short)data.EnterCount,
            BuyCount = (short)data.BuyCount,
        };
    }
}
