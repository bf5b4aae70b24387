/*
 * Receives an unsigned 64-bit ID and a signed 64-bit EndTime as child nodes and converts them into
 * a GuildApplyRecordProperty. Start, End, Clear and RegisterTo visit ID before EndTime. Start
 * makes this node each child's Parent, and End and Clear run the base class after both children.
 * StartByArray registers the children with this node as the property.
 */
using UnityEngine;

public class ReceiveDataGuildApplyRecordProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt64 ID = new ViReceiveDataUInt64();
    public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();

    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        ID.Start(channel, IS, entity); ID.Parent = this;
        EndTime.Start(channel, IS, entity); EndTime.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        ID.Start(channelMask, IS, entity); ID.Parent = this;
        EndTime.Start(channelMask, IS, entity); EndTime.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        ID.End(entity);
        EndTime.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        ID.Clear();
        EndTime.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        ID.RegisterTo(channelMask, property);
        EndTime.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// ID becomes a ulong and EndTime a long, copied as they stand at the moment the conversion
    /// runs.
    /// </summary>
    public static implicit operator GuildApplyRecordProperty(ReceiveDataGuildApplyRecordProperty data)
    {
        return new GuildApplyRecordProperty
        {
            ID = (ulong)data.ID,
            EndTime = (long)data.EndTime,
        };
    }
}
