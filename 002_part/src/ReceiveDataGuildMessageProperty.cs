/*
 * Holds one received guild message and converts it into a GuildMessageProperty. The message is a
 * Type byte, a Time1970 stamp, a nested Member identification node, two 64-bit integer slots and
 * two string slots. Start, End, Clear and RegisterTo visit the children in that order. Start also
 * sets this node as each child's Parent, and End and Clear end with the base class. StartByArray
 * registers every child on this node.
 */
using UnityEngine;

public class ReceiveDataGuildMessageProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt8 Type = new ViReceiveDataUInt8();
    public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();
    public ReceiveDataPlayerIdentificationProperty Member = new ReceiveDataPlayerIdentificationProperty();
    /// <summary>
    /// IntValue0, IntValue1, StringValue0 and StringValue1 are general slots. Nothing in this class
    /// ties their meaning to Type.
    /// </summary>
    public ViReceiveDataInt64 IntValue0 = new ViReceiveDataInt64();
    public ViReceiveDataInt64 IntValue1 = new ViReceiveDataInt64();
    public ViReceiveDataString StringValue0 = new ViReceiveDataString();
    public ViReceiveDataString StringValue1 = new ViReceiveDataString();

    /// <summary>
    /// SIZE is 9 for seven fields: the six plain ones plus 3 for Member, matching the excess in the
    /// other nested files (9 - 6 = 3).
    /// </summary>
    public static readonly int SIZE = 9;
    public override int GetSize() { return SIZE; }
    /// <summary>
    /// Member is started third, after Type and Time1970 and before the value slots, with the same
    /// IS.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Type.Start(channel, IS, entity); Type.Parent = this;
        Time1970.Start(channel, IS, entity); Time1970.Parent = this;
        Member.Start(channel, IS, entity); Member.Parent = this;
        IntValue0.Start(channel, IS, entity); IntValue0.Parent = this;
        IntValue1.Start(channel, IS, entity); IntValue1.Parent = this;
        StringValue0.Start(channel, IS, entity); StringValue0.Parent = this;
        StringValue1.Start(channel, IS, entity); StringValue1.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Type.Start(channelMask, IS, entity); Type.Parent = this;
        Time1970.Start(channelMask, IS, entity); Time1970.Parent = this;
        Member.Start(channelMask, IS, entity); Member.Parent = this;
        IntValue0.Start(channelMask, IS, entity); IntValue0.Parent = this;
        IntValue1.Start(channelMask, IS, entity); IntValue1.Parent = this;
        StringValue0.Start(channelMask, IS, entity); StringValue0.Parent = this;
        StringValue1.Start(channelMask, IS, entity); StringValue1.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        Type.End(entity);
        Time1970.End(entity);
        Member.End(entity);
        IntValue0.End(entity);
        IntValue1.End(entity);
        StringValue0.End(entity);
        StringValue1.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        Type.Clear();
        Time1970.Clear();
        Member.Clear();
        IntValue0.Clear();
        IntValue1.Clear();
        StringValue0.Clear();
        StringValue1.Clear();
        base.Clear();
    }

    /// <summary>
    /// The mask and property go unchanged to all seven children, Member included.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Type.RegisterTo(channelMask, property);
        Time1970.RegisterTo(channelMask, property);
        Member.RegisterTo(channelMask, property);
        IntValue0.RegisterTo(channelMask, property);
        IntValue1.RegisterTo(channelMask, property);
        StringValue0.RegisterTo(channelMask, property);
        StringValue1.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Builds a new GuildMessageProperty on each call. Member is converted through
    /// PlayerIdentificationProperty, and both strings are taken as they stand.
    /// </summary>
    public static implicit operator GuildMessageProperty(ReceiveDataGuildMessageProperty data)
    {
        return new GuildMessageProperty
        {
            Type = (byte)data.Type,
            Time1970 = (long)data.Time1970,
            Member = (PlayerIdentificationProperty)data.Member,
            IntValue0 = (long)data.IntValue0,
            IntValue1 = (long)data.IntValue1,
            StringValue0 = (string)data.StringValue0,
            StringValue1 = (string)data.StringValue1,
        };
    }
}
