/*
 * Gathers one guild member's received record and converts it into a GuildMemberProperty. The
 * record is a nested Identification node followed by seven plain values: Job, Level, Segment, two
 * liveness counters, State and LastOnlineTime1970. Both Start overloads walk the children in that
 * order with the same stream and entity and make this node each child's Parent. End and Clear walk
 * the same order and then call the base class, and RegisterTo forwards a mask and property to
 * every child. StartByArray registers everything on this node.
 */
using UnityEngine;

public class ReceiveDataGuildMemberProperty : ViReceiveDataNode
{
    /// <summary>
    /// Identification is a receive node of its own. Because it is the first field, every Start,
    /// End, Clear and RegisterTo call here reaches it before any plain value.
    /// </summary>
    public ReceiveDataPlayerIdentificationProperty Identification = new ReceiveDataPlayerIdentificationProperty();
    public ViReceiveDataUInt8 Job = new ViReceiveDataUInt8();
    public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
    public ViReceiveDataUInt8 Segment = new ViReceiveDataUInt8();
    /// <summary>
    /// The two liveness counters are signed 32-bit values and are read back as int.
    /// </summary>
    public ViReceiveDataInt32 SeasonLiveness = new ViReceiveDataInt32();
    public ViReceiveDataInt32 WeekLiveness = new ViReceiveDataInt32();
    public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
    public ViReceiveDataInt64 LastOnlineTime1970 = new ViReceiveDataInt64();

    /// <summary>
    /// SIZE is 10 for eight fields: the seven plain ones plus 3 for the nested Identification, the
    /// same excess as in the other nested files (10 - 7 = 3).
    /// </summary>
    public static readonly int SIZE = 10;
    public override int GetSize() { return SIZE; }
    /// <summary>
    /// Starts the eight children in field order with the single-byte channel. Each child's Parent
    /// is set right after that child's own Start.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Identification.Start(channel, IS, entity); Identification.Parent = this;
        Job.Start(channel, IS, entity); Job.Parent = this;
        Level.Start(channel, IS, entity); Level.Parent = this;
        Segment.Start(channel, IS, entity); Segment.Parent = this;
        SeasonLiveness.Start(channel, IS, entity); SeasonLiveness.Parent = this;
        WeekLiveness.Start(channel, IS, entity); WeekLiveness.Parent = this;
        State.Start(channel, IS, entity); State.Parent = this;
        LastOnlineTime1970.Start(channel, IS, entity); LastOnlineTime1970.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Identification.Start(channelMask, IS, entity); Identification.Parent = this;
        Job.Start(channelMask, IS, entity); Job.Parent = this;
        Level.Start(channelMask, IS, entity); Level.Parent = this;
        Segment.Start(channelMask, IS, entity); Segment.Parent = this;
        SeasonLiveness.Start(channelMask, IS, entity); SeasonLiveness.Parent = this;
        WeekLiveness.Start(channelMask, IS, entity); WeekLiveness.Parent = this;
        State.Start(channelMask, IS, entity); State.Parent = this;
        LastOnlineTime1970.Start(channelMask, IS, entity); LastOnlineTime1970.Parent = this;
    }

    /// <summary>
    /// Ends every child and then the base node, so base.End runs only after all eight children have
    /// finished.
    /// </summary>
    public override void End(ViEntity entity)
    {
        Identification.End(entity);
        Job.End(entity);
        Level.End(entity);
        Segment.End(entity);
        SeasonLiveness.End(entity);
        WeekLiveness.End(entity);
        State.End(entity);
        LastOnlineTime1970.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        Identification.Clear();
        Job.Clear();
        Level.Clear();
        Segment.Clear();
        SeasonLiveness.Clear();
        WeekLiveness.Clear();
        State.Clear();
        LastOnlineTime1970.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Identification.RegisterTo(channelMask, property);
        Job.RegisterTo(channelMask, property);
        Level.RegisterTo(channelMask, property);
        Segment.RegisterTo(channelMask, property);
        SeasonLiveness.RegisterTo(channelMask, property);
        WeekLiveness.RegisterTo(channelMask, property);
        State.RegisterTo(channelMask, property);
        LastOnlineTime1970.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Each child is cast to its plain type: Job, Segment and State to byte (0 to 255), Level to
    /// short, the two liveness counters to int and LastOnlineTime1970 to long. Identification uses
    /// its own conversion to PlayerIdentificationProperty.
    /// </summary>
    public static implicit operator GuildMemberProperty(ReceiveDataGuildMemberProperty data)
    {
        return new GuildMemberProperty
        {
            Identification = (PlayerIdentificationProperty)data.Identification,
            Job = (byte)data.Job,
            Level = (short)data.Level,
            Segment = (byte)data.Segment,
            SeasonLiveness = (int)data.SeasonLiveness,
            WeekLiveness = (int)data.WeekLiveness,
            State = (byte)data.State,
            LastOnlineTime1970 = (long)data.LastOnlineTime1970,
        };
    }
}
