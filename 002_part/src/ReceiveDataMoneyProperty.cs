/*
 * Receives a Type byte and a signed 32-bit Money amount as child nodes and converts them into a
 * MoneyProperty. Start, End, Clear and RegisterTo reach Type before Money. Start sets this node as
 * each child's Parent after starting it, and End and Clear finish with the base class.
 * StartByArray registers both children on this node.
 */
using UnityEngine;

public class ReceiveDataMoneyProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt8 Type = new ViReceiveDataUInt8();
    public ViReceiveDataInt32 Money = new ViReceiveDataInt32();

    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Type.Start(channel, IS, entity); Type.Parent = this;
        Money.Start(channel, IS, entity); Money.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Type.Start(channelMask, IS, entity); Type.Parent = this;
        Money.Start(channelMask, IS, entity); Money.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        Type.End(entity);
        Money.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        Type.Clear();
        Money.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Type.RegisterTo(channelMask, property);
        Money.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Type is cast to byte (0 to 255) and Money to int, which can hold negative amounts.
    /// </summary>
    public static implicit operator MoneyProperty(ReceiveDataMoneyProperty data)
    {
        return new MoneyProperty
        {
            Type = (byte)data.Type,
            Money = (int)data.Money,
        };
    }
}
