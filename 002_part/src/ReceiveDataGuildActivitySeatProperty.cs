/*
 * Receives an unsigned 32-bit Activity value and a signed 64-bit Time1970 value as child nodes and
 * converts them into a GuildActivitySeatProperty. Start, End, Clear and RegisterTo reach Activity
 * first and Time1970 second. Start sets this node as each child's Parent after starting it, and
 * End and Clear call the base class last. StartByArray registers the children with this node as
 * the property.
 */
using UnityEngine;

public class ReceiveDataGuildActivitySeatProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt32 Activity = new ViReceiveDataUInt32();
    public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();

    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Activity.Start(channel, IS, entity); Activity.Parent = this;
        Time1970.Start(channel, IS, entity); Time1970.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Activity.Start(channelMask, IS, entity); Activity.Parent = this;
        Time1970.Start(channelMask, IS, entity); Time1970.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        Activity.End(entity);
        Time1970.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        Activity.Clear();
        Time1970.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Activity.RegisterTo(channelMask, property);
        Time1970.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Activity is cast to uint and Time1970 to long. The raw long is passed through with no unit
    /// conversion.
    /// </summary>
    public static implicit operator GuildActivitySeatProperty(ReceiveDataGuildActivitySeatProperty data)
    {
        return new GuildActivitySeatProperty
        {
            Activity = (uint)data.Activity,
            Time1970 = (long)data.Time1970,
        };
    }
}
