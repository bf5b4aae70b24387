/// <summary>
/// Wraps a property type in a single-child node whose only child is a ViReceiveDataPtr of that
/// type. There is one class each for Int8, UInt8, Int16, UInt16, Int32, UInt32, UInt64 and String.
/// Every class has SIZE 1 and forwards Start, End, Clear and RegisterTo to its Value child. Start
/// also sets the child's Parent to the wrapper, and End and Clear call the base method after the
/// child. StartByArray registers the child with the wrapper itself as the property. An implicit
/// conversion produces the matching Ptr property object, with Value taken from the child.
/// </summary>
public class ReceiveDataInt8PtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// The type argument, Int8Property here, is what separates these classes from one another,
    /// along with the conversion target.
    /// </summary>
    public ViReceiveDataPtr<Int8Property> Value = new ViReceiveDataPtr<Int8Property>();
    /// <summary>
    /// One child, so GetSize reports 1.
    /// </summary>
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        // Parent is assigned only after the child's Start call returns.
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        // Channel-mask overload; otherwise identical to the byte-channel one.
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        // The base node ends after its child.
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        // Clears the child first, then the base node.
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        // Registers only the child, under the given mask and property.
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        // Registers the child with this wrapper as the property and ViConstValueDefine.MAX_UINT16
        // as the mask.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator Int8PtrProperty(ReceiveDataInt8PtrProperty data)
    {
        // Returns a new Int8PtrProperty on each conversion, with Value set from the child.
        return new Int8PtrProperty() { Value = data.Value };
    }
}
public class ReceiveDataUInt8PtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// Same layout as the Int8 wrapper, with UInt8Property as the pointer's type argument.
    /// </summary>
    public ViReceiveDataPtr<UInt8Property> Value = new ViReceiveDataPtr<UInt8Property>();
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        // As in every wrapper here, the child is started with the caller's stream and entity
        // before it gets its Parent.
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator UInt8PtrProperty(ReceiveDataUInt8PtrProperty data)
    {
        // Each conversion builds a separate UInt8PtrProperty.
        return new UInt8PtrProperty() { Value = data.Value };
    }
}
public class ReceiveDataInt16PtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// Same layout as the wrappers above, with Int16Property as the type argument.
    /// </summary>
    public ViReceiveDataPtr<Int16Property> Value = new ViReceiveDataPtr<Int16Property>();
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        // The child is cleared before the base class.
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator Int16PtrProperty(ReceiveDataInt16PtrProperty data)
    {
        // Builds a new Int16PtrProperty whose Value comes from the child.
        return new Int16PtrProperty() { Value = data.Value };
    }
}
public class ReceiveDataUInt16PtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// UInt16Property variant of the single-child wrapper.
    /// </summary>
    public ViReceiveDataPtr<UInt16Property> Value = new ViReceiveDataPtr<UInt16Property>();
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        // Registers through this class's own RegisterTo, so only the Value child is registered.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator UInt16PtrProperty(ReceiveDataUInt16PtrProperty data)
    {
        return new UInt16PtrProperty() { Value = data.Value };
    }
}
public class ReceiveDataInt32PtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// Int32Property variant; SIZE, lifecycle order and conversion match the other wrappers.
    /// </summary>
    public ViReceiveDataPtr<Int32Property> Value = new ViReceiveDataPtr<Int32Property>();
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        // The base End runs after the child's End, keeping the child-then-base order used
        // throughout.
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator Int32PtrProperty(ReceiveDataInt32PtrProperty data)
    {
        // Creates a new Int32PtrProperty with Value copied over from the child field.
        return new Int32PtrProperty() { Value = data.Value };
    }
}
public class ReceiveDataUInt32PtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// UInt32Property variant of the wrapper.
    /// </summary>
    public ViReceiveDataPtr<UInt32Property> Value = new ViReceiveDataPtr<UInt32Property>();
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        // The base Clear follows the child's Clear.
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator UInt32PtrProperty(ReceiveDataUInt32PtrProperty data)
    {
        return new UInt32PtrProperty() { Value = data.Value };
    }
}
public class ReceiveDataUInt64PtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// UInt64Property variant; this file has no Int64 wrapper.
    /// </summary>
    public ViReceiveDataPtr<UInt64Property> Value = new ViReceiveDataPtr<UInt64Property>();
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        // The child ends before the base node.
        Value.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Value.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator UInt64PtrProperty(ReceiveDataUInt64PtrProperty data)
    {
        // Each conversion yields a new UInt64PtrProperty.
        return new UInt64PtrProperty() { Value = data.Value };
    }
}

public class ReceiveDataStringPtrProperty : ViReceiveDataNode
{
    /// <summary>
    /// StringProperty is the only non-numeric type argument among these wrappers; its lifecycle is
    /// the same as theirs.
    /// </summary>
    public ViReceiveDataPtr<StringProperty> Value = new ViReceiveDataPtr<StringProperty>();
    public static readonly int SIZE = 1;
    public override int GetSize()
    {
        return SIZE;
    }
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Value.Start(channel, IS, entity);
        Value.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Value.Start(channelMask, IS, entity);
        Value.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Value.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        // The child is cleared first, then the base node.
        Value.Clear();
        base.Clear();
    }
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Value.RegisterTo(channelMask, property);
    }
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }
    public static implicit operator StringPtrProperty(ReceiveDataStringPtrProperty data)
    {
        // Returns a new StringPtrProperty whose Value is taken from the child.
        return new StringPtrProperty() { Value = data.Value };
    }
}
