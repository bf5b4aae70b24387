/*
 * Collects a guild's received summary (ID, Name, Faction, a nested Leader identification node,
 * Level and MemberCount) and converts it into a GuildBaseProperty. Start passes the stream and
 * entity to each child in declaration order and then points the child's Parent at this node. End
 * and Clear make the same walk before calling the base class. RegisterTo forwards the mask and
 * property to each child, including Leader. StartByArray registers all of them on this node.
 */
using UnityEngine;

public class ReceiveDataGuildBaseProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt64 ID = new ViReceiveDataUInt64();
    public ViReceiveDataString Name = new ViReceiveDataString();
    public ViReceiveDataUInt8 Faction = new ViReceiveDataUInt8();
    /// <summary>
    /// Leader is itself a receive node. It is started, ended, cleared and registered from here in
    /// the same way as the plain children.
    /// </summary>
    public ReceiveDataPlayerIdentificationProperty Leader = new ReceiveDataPlayerIdentificationProperty();
    public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
    public ViReceiveDataInt16 MemberCount = new ViReceiveDataInt16();

    /// <summary>
    /// SIZE is 8 for six fields: the five plain fields plus 3, the same excess shown by the other
    /// files with a nested identification node (8 - 5 = 3).
    /// </summary>
    public static readonly int SIZE = 8;
    public override int GetSize() { return SIZE; }
    /// <summary>
    /// Leader sits between Faction and Level, so it is started at that point in the sequence with
    /// the same IS.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        ID.Start(channel, IS, entity); ID.Parent = this;
        Name.Start(channel, IS, entity); Name.Parent = this;
        Faction.Start(channel, IS, entity); Faction.Parent = this;
        Leader.Start(channel, IS, entity); Leader.Parent = this;
        Level.Start(channel, IS, entity); Level.Parent = this;
        MemberCount.Start(channel, IS, entity); MemberCount.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        ID.Start(channelMask, IS, entity); ID.Parent = this;
        Name.Start(channelMask, IS, entity); Name.Parent = this;
        Faction.Start(channelMask, IS, entity); Faction.Parent = this;
        Leader.Start(channelMask, IS, entity); Leader.Parent = this;
        Level.Start(channelMask, IS, entity); Level.Parent = this;
        MemberCount.Start(channelMask, IS, entity); MemberCount.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        ID.End(entity);
        Name.End(entity);
        Faction.End(entity);
        Leader.End(entity);
        Level.End(entity);
        MemberCount.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        ID.Clear();
        Name.Clear();
        Faction.Clear();
        Leader.Clear();
        Level.Clear();
        MemberCount.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        ID.RegisterTo(channelMask, property);
        Name.RegisterTo(channelMask, property);
        Faction.RegisterTo(channelMask, property);
        Leader.RegisterTo(channelMask, property);
        Level.RegisterTo(channelMask, property);
        MemberCount.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Leader is converted through PlayerIdentificationProperty. The other children are cast to
    /// ulong, string, byte and short, so MemberCount keeps the short range, up to 32767.
    /// </summary>
    public static implicit operator GuildBaseProperty(ReceiveDataGuildBaseProperty data)
    {
        return new GuildBaseProperty
        {
            ID = (ulong)data.ID,
            Name = (string)data.Name,
            Faction = (byte)data.Faction,
            Leader = (PlayerIdentificationProperty)data.Leader,
            Level = (short)data.Level,
            MemberCount = (short)data.MemberCount,
        };
    }
}
