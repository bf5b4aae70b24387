/*
 * Groups a nested player identification node and a 16-bit Level under one node and converts them
 * into a GuildApplyProperty. Every lifecycle call and RegisterTo reaches Identification before
 * Level, so the nested node handles each call before the plain field does. End and Clear call the
 * base class afterwards. StartByArray registers both children on this node.
 */
using UnityEngine;

public class ReceiveDataGuildApplyProperty : ViReceiveDataNode
{
    public ReceiveDataPlayerIdentificationProperty Identification = new ReceiveDataPlayerIdentificationProperty();
    public ViReceiveDataInt16 Level = new ViReceiveDataInt16();

    /// <summary>
    /// SIZE is 4 although only two fields are declared, so it does not count direct children. In
    /// each file here with a nested identification node, SIZE exceeds the number of plain fields by
    /// 3 (4 - 1 = 3).
    /// </summary>
    public static readonly int SIZE = 4;
    public override int GetSize() { return SIZE; }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Identification.Start(channel, IS, entity); Identification.Parent = this;
        Level.Start(channel, IS, entity); Level.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Identification.Start(channelMask, IS, entity); Identification.Parent = this;
        Level.Start(channelMask, IS, entity); Level.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        Identification.End(entity);
        Level.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        Identification.Clear();
        Level.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Identification.RegisterTo(channelMask, property);
        Level.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// Identification is converted through its own conversion to PlayerIdentificationProperty, and
    /// Level is cast to short.
    /// </summary>
    public static implicit operator GuildApplyProperty(ReceiveDataGuildApplyProperty data)
    {
        return new GuildApplyProperty
        {
            Identification = (PlayerIdentificationProperty)data.Identification,
            Level = (short)data.Level,
        };
    }
}
