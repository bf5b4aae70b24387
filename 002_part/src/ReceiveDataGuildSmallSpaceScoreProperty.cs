/*
 * Receives an unsigned 64-bit ID and a signed 64-bit Score as child nodes and converts them into a
 * GuildSmallSpaceScoreProperty. Start, End, Clear and RegisterTo reach ID before Score. Start sets
 * this node as each child's Parent after starting it, and End and Clear call the base class once
 * both children are done. StartByArray registers them with this node as the property.
 */
using UnityEngine;

public class ReceiveDataGuildSmallSpaceScoreProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt64 ID = new ViReceiveDataUInt64();
    public ViReceiveDataInt64 Score = new ViReceiveDataInt64();

    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        ID.Start(channel, IS, entity); ID.Parent = this;
        Score.Start(channel, IS, entity); Score.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        ID.Start(channelMask, IS, entity); ID.Parent = this;
        Score.Start(channelMask, IS, entity); Score.Parent = this;
    }

    public override void End(ViEntity entity)
    {
        ID.End(entity);
        Score.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        ID.Clear();
        Score.Clear();
        base.Clear();
    }

    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        ID.RegisterTo(channelMask, property);
        Score.RegisterTo(channelMask, property);
    }

    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    /// <summary>
    /// ID is cast to ulong and Score to long, so a negative score passes through unchanged.
    /// </summary>
    public static implicit operator GuildSmallSpaceScoreProperty(ReceiveDataGuildSmallSpaceScoreProperty data)
    {
        return new GuildSmallSpaceScoreProperty
        {
            ID = (ulong)data.ID,
            Score = (long)data.Score,
        };
    }
}
