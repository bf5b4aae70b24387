/*
 * Gathers six received character-creation values (a string, four bytes and a float) under one node
 * and turns them into a CreateRoleProperty. Start hands the shared stream and entity to each child
 * and makes this node the child's Parent. End and Clear pass the call down to every child and then
 * run the base class. RegisterTo gives a channel mask and a property to every child, and
 * StartByArray calls it with this node as the property. The implicit operator reads the children's
 * current values into a new CreateRoleProperty.
 */
using UnityEngine;

public class ReceiveDataCreateRoleProperty : ViReceiveDataNode
{
    public ViReceiveDataString NameAlias = new ViReceiveDataString();
    public ViReceiveDataUInt8 Occupation = new ViReceiveDataUInt8();
    public ViReceiveDataUInt8 Gender = new ViReceiveDataUInt8();
    public ViReceiveDataUInt8 Hair = new ViReceiveDataUInt8();
    public ViReceiveDataUInt8 Face = new ViReceiveDataUInt8();
    public ViReceiveDataFloat BodyScale = new ViReceiveDataFloat();

    /// <summary>
    /// SIZE (6) equals the number of child fields and is the value GetSize reports.
    /// </summary>
    public static readonly int SIZE = 6;
    public override int GetSize() { return SIZE; }
    /// <summary>
    /// Children are started one after another in field order, all with the same stream IS. Parent
    /// is assigned only after each child's Start returns, so during a child's first Start call its
    /// Parent is not yet this node.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        NameAlias.Start(channel, IS, entity); NameAlias.Parent = this;
        Occupation.Start(channel, IS, entity); Occupation.Parent = this;
        Gender.Start(channel, IS, entity); Gender.Parent = this;
        Hair.Start(channel, IS, entity); Hair.Parent = this;
        Face.Start(channel, IS, entity); Face.Parent = this;
        BodyScale.Start(channel, IS, entity); BodyScale.Parent = this;
    }
    /// <summary>
    /// Runs the same sequence as the single-channel overload, but passes a ushort channel mask
    /// instead of one byte channel.
    /// </summary>
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        NameAlias.Start(channelMask, IS, entity); NameAlias.Parent = this;
        Occupation.Start(channelMask, IS, entity); Occupation.Parent = this;
        Gender.Start(channelMask, IS, entity); Gender.Parent = this;
        Hair.Start(channelMask, IS, entity); Hair.Parent = this;
        Face.Start(channelMask, IS, entity); Face.Parent = this;
        BodyScale.Start(channelMask, IS, entity); BodyScale.Parent = this;
    }

    /// <summary>
    /// Every child ends first, in field order, and base.End runs last, after all six have finished.
    /// </summary>
    public override void End(ViEntity entity)
    {
        NameAlias.End(entity);
        Occupation.End(entity);
        Gender.End(entity);
        Hair.End(entity);
        Face.End(entity);
        BodyScale.End(entity);
        base.End(entity);
    }

    public override void Clear()
    {
        NameAlias.Clear();
        Occupation.Clear();
        Gender.Clear();
        Hair.Clear();
        Face.Clear();
        BodyScale.Clear();
        base.Clear();
    }

    /// <summary>
    /// Forwards the same mask and property to all six children and registers nothing on this node
    /// directly.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        NameAlias.RegisterTo(channelMask, property);
        Occupation.RegisterTo(channelMask, property);
        Gender.RegisterTo(channelMask, property);
        Hair.RegisterTo(channelMask, property);
        Face.RegisterTo(channelMask, property);
        BodyScale.RegisterTo(channelMask, property);
    }

    /// <summary>
    /// Registers the children against this node, using MAX_UINT16 as the mask.
    /// </summary>
    public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

    public static implicit operator CreateRoleProperty(ReceiveDataCreateRoleProperty data)
    {
        // Each cast turns a child into its plain value: the four UInt8 children become bytes (0 to
        // 255) and BodyScale becomes a float. A new object is built on every conversion.
        return new CreateRoleProperty
        {
            NameAlias = (string)data.NameAlias,
            Occupation = (byte)data.Occupation,
            Gender = (byte)data.Gender,
            Hair = (byte)data.Hair,
            Face = (byte)data.Face,
            BodyScale = (float)data.BodyScale,
        };
    }
}
