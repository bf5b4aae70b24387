/// <summary>
/// Defines four receive-side nodes. Each node groups a fixed set of typed ViReceiveData children
/// and can be turned into a plain property object by implicit conversion. Every lifecycle call on a
/// node goes to its children in field declaration order. Start hands each child the same channel or
/// channel mask, stream and entity, then makes this node the child's Parent; End and Clear run on
/// the children before the base class. StartByArray registers the children against the node itself.
/// SIZE and GetSize report how many children a node holds, so the fields, SIZE and every method
/// must be kept in step.
/// </summary>
public class ReceiveDataKeyboardValueProperty : ViReceiveDataNode
{
    /// <summary>
    /// Every method below visits the children in this declaration order, Value0 then Value1.
    /// </summary>
    public ViReceiveDataUInt16 Value0 = new ViReceiveDataUInt16();
    public ViReceiveDataUInt16 Value1 = new ViReceiveDataUInt16();
    /// <summary>
    /// Equals the number of child fields, two here; GetSize returns it unchanged.
    /// </summary>
    public static readonly int SIZE = 2;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        // Each child is started before its Parent is set, and both children get the same stream
        // and entity.
        Value0.Start(channel, IS, entity);
        Value0.Parent = this;
        Value1.Start(channel, IS, entity);
        Value1.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        // Mirrors the byte-channel overload but forwards a ushort channel mask instead of a single
        // channel.
        Value0.Start(channelMask, IS, entity);
        Value0.Parent = this;
        Value1.Start(channelMask, IS, entity);
        Value1.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value0.End(entity);
        Value1.End(entity);
        // The base node ends only after both children have ended.
        base.End(entity);
    }
    public override void Clear()
    {
        Value0.Clear();
        Value1.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        // Registers the children only; this method does not register the node itself.
        Value0.RegisterTo(channelMask, property);
        Value1.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        // Uses this node as the ViReceiveProperty and ViConstValueDefine.MAX_UINT16 as the channel
        // mask.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator KeyboardValueProperty(ReceiveDataKeyboardValueProperty data)
    {
        // Creates a new KeyboardValueProperty on every conversion and fills each field from the
        // child of the same name.
        return new KeyboardValueProperty() { Value0 = data.Value0, Value1 = data.Value1 };
    }
}

public class ReceiveDataKeyboardSlotProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt32 Key = new ViReceiveDataUInt32();
    public ViReceiveDataUInt16 Value0 = new ViReceiveDataUInt16();
    public ViReceiveDataUInt16 Value1 = new ViReceiveDataUInt16();
    /// <summary>
    /// Three children: Key, Value0 and Value1.
    /// </summary>
    public static readonly int SIZE = 3;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Key.Start(channel, IS, entity);
        Key.Parent = this;
        Value0.Start(channel, IS, entity);
        Value0.Parent = this;
        Value1.Start(channel, IS, entity);
        Value1.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        // Key starts first, then Value0, then Value1, which is the same order that End, Clear and
        // RegisterTo use.
        Key.Start(channelMask, IS, entity);
        Key.Parent = this;
        Value0.Start(channelMask, IS, entity);
        Value0.Parent = this;
        Value1.Start(channelMask, IS, entity);
        Value1.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Key.End(entity);
        Value0.End(entity);
        Value1.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Key.Clear();
        Value0.Clear();
        Value1.Clear();
        // The base Clear runs after all three child clears.
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Key.RegisterTo(channelMask, property);
        Value0.RegisterTo(channelMask, property);
        Value1.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator KeyboardSlotProperty(ReceiveDataKeyboardSlotProperty data)
    {
        return new KeyboardSlotProperty() { Key = data.Key, Value0 = data.Value0, Value1 = data.Value1 };
    }
}

public class ReceiveDataMessageProperty : ViReceiveDataNode
{
    /// <summary>
    /// Time1970 carries a signed 64-bit value and Content a string; they go through the same
    /// lifecycle as the numeric children above.
    /// </summary>
    public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();
    public ViReceiveDataString Content = new ViReceiveDataString();
    public static readonly int SIZE = 2;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Time1970.Start(channel, IS, entity);
        Time1970.Parent = this;
        Content.Start(channel, IS, entity);
        Content.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Time1970.Start(channelMask, IS, entity);
        Time1970.Parent = this;
        Content.Start(channelMask, IS, entity);
        Content.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Time1970.End(entity);
        Content.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Time1970.Clear();
        Content.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Time1970.RegisterTo(channelMask, property);
        Content.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator MessageProperty(ReceiveDataMessageProperty data)
    {
        // Sets Time1970 and Content on a fresh MessageProperty from the two children.
        return new MessageProperty() { Time1970 = data.Time1970, Content = data.Content };
    }
}

public class ReceiveDataPlayerIdentificationProperty : ViReceiveDataNode
{
    public ViReceiveDataUInt64 ID = new ViReceiveDataUInt64();
    public ViReceiveDataString Name = new ViReceiveDataString();
    public ViReceiveDataString NameAlias = new ViReceiveDataString();
    /// <summary>
    /// Three children: ID, Name and NameAlias.
    /// </summary>
    public static readonly int SIZE = 3;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        ID.Start(channel, IS, entity);
        ID.Parent = this;
        Name.Start(channel, IS, entity);
        Name.Parent = this;
        NameAlias.Start(channel, IS, entity);
        NameAlias.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        ID.Start(channelMask, IS, entity);
        ID.Parent = this;
        Name.Start(channelMask, IS, entity);
        Name.Parent = this;
        NameAlias.Start(channelMask, IS, entity);
        NameAlias.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        ID.End(entity);
        Name.End(entity);
        NameAlias.End(entity);
        // base.End comes last, after ID, Name and NameAlias have ended.
        base.End(entity);
    }
    public override void Clear()
    {
        ID.Clear();
        Name.Clear();
        NameAlias.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        ID.RegisterTo(channelMask, property);
        Name.RegisterTo(channelMask, property);
        NameAlias.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator PlayerIdentificationProperty(ReceiveDataPlayerIdentificationProperty data)
    {
        // Each conversion yields a new PlayerIdentificationProperty with all three fields taken
        // from the children.
        return new PlayerIdentificationProperty() { ID = data.ID, Name = data.Name, NameAlias = data.NameAlias };
    }
}
