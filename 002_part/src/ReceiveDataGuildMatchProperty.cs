/*
 * Receives an unsigned 32-bit Activity and a signed 64-bit StartTime1970 as child nodes and
 * converts them into a GuildMatchProperty. Start, End, Clear and RegisterTo reach Activity before
 * StartTime1970. Start makes this node each child's Parent once that child's Start returns, and
 * End and Clear hand off to the base class last. StartByArray registers both children with this
 * node as the property.
 */
using UnityEngine;

public class ReceiveDataGuildMatchProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt32 Activity = new ViReceiveDataUInt32();
    public ViReceiveDataInt64 StartTime1970 = new ViReceiveDataInt64();

    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Activity.Start(channel, IS, entity); Activity.Parent = this;
        StartTime1970.Start(channel, IS, entity); StartTime1970.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Activity.Start(channelMask, IS, entity); Activity.Parent = this;
        StartTime1970.Start(channelMask, IS, entity); StartTime1970.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        Activity.End(entity);
        StartTime1970.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        Activity.Clear();
        StartTime1970.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Activity.RegisterTo(channelMask, property);
        StartTime1970.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Activity is cast to uint and StartTime1970 to long. No time conversion happens here.
    /// </summary>
    public static implicit operator GuildMatchProperty(ReceiveDataGuildMatchProperty data)
    {
        return new GuildMatchProperty
        {
            Activity = (uint)data.Activity,
            StartTime1970 = (long)data.StartTime1970,
        };
    }
}
