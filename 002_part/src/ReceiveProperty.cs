/*
 * Defines receive-side nodes for composite properties. Each node owns one child receive object per
 * field. It passes Start, End, Clear and RegisterTo down to those children in declaration order,
 * and it converts implicitly into a plain property object. Nodes nest: starting the mail node
 * walks into its Sender node and its six-slot attachment array, and every Start call sets each
 * child's Parent to the node above it. Fixed arrays are unrolled into fields E0, E1 and so on,
 * with an indexer and a Length. SIZE grows with nesting: the hero node's 16 is its four scalar
 * fields plus the skin array's 12.
 */
using System;

//AccountRoleProperty
public class ReceiveDataAccountRoleProperty : ViReceiveDataNode
{
    /// <summary>
    /// Identification is the only nested node among these nine children. Its Start, End, Clear and
    /// RegisterTo pass the same arguments further down, so one call on this node reaches
    /// Identification's own children as well.
    /// </summary>
    public ReceiveDataPlayerIdentificationProperty Identification = new ReceiveDataPlayerIdentificationProperty();
    public ViReceiveDataUInt8 Occupation = new ViReceiveDataUInt8();
    public ViReceiveDataUInt8 Gender = new ViReceiveDataUInt8();
    public ViReceiveDataUInt8 Hair = new ViReceiveDataUInt8();
    public ViReceiveDataUInt8 Face = new ViReceiveDataUInt8();
    public ViReceiveDataFloat BodyScale = new ViReceiveDataFloat();
    public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
    public ViReceiveDataInt32 FightPower = new ViReceiveDataInt32();
    public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();

    /// <summary>
    /// SIZE counts leaf values, not fields, as the arrays below show: the skin array's 12 is six
    /// elements of 2 each. The eight scalar fields here account for 8 of the 11, which leaves 3 for
    /// Identification.
    /// </summary>
    public static readonly int SIZE = 11;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts every child on one channel, in declaration order, with all of them sharing the stream
    /// IS and the entity. If a child's Start consumes data from IS, reordering these calls changes
    /// which part of the stream each child sees. Parent is assigned only after each child's Start
    /// returns, so during that Start the child's Parent is still whatever it was before this call.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Identification.Start(channel, IS, entity); Identification.Parent = this;
        Occupation.Start(channel, IS, entity); Occupation.Parent = this;
        Gender.Start(channel, IS, entity); Gender.Parent = this;
        Hair.Start(channel, IS, entity); Hair.Parent = this;
        Face.Start(channel, IS, entity); Face.Parent = this;
        BodyScale.Start(channel, IS, entity); BodyScale.Parent = this;
        Level.Start(channel, IS, entity); Level.Parent = this;
        FightPower.Start(channel, IS, entity); FightPower.Parent = this;
        EndTime.Start(channel, IS, entity); EndTime.Parent = this;
    }
    /// <summary>
    /// Follows the same walk as the byte overload, but passes the ushort channelMask down
    /// unchanged. The nested Identification node and the scalar fields therefore all receive the
    /// same mask.
    /// </summary>
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Identification.Start(channelMask, IS, entity); Identification.Parent = this;
        Occupation.Start(channelMask, IS, entity); Occupation.Parent = this;
        Gender.Start(channelMask, IS, entity); Gender.Parent = this;
        Hair.Start(channelMask, IS, entity); Hair.Parent = this;
        Face.Start(channelMask, IS, entity); Face.Parent = this;
        BodyScale.Start(channelMask, IS, entity); BodyScale.Parent = this;
        Level.Start(channelMask, IS, entity); Level.Parent = this;
        FightPower.Start(channelMask, IS, entity); FightPower.Parent = this;
        EndTime.Start(channelMask, IS, entity); EndTime.Parent = this;
    }
    /// <summary>
    /// Ends the children first and the base node last, so base.End runs only after every child,
    /// including the nested Identification node, has ended.
    /// </summary>
    public override void End(ViEntity entity)
    {
        Identification.End(entity);
        Occupation.End(entity);
        Gender.End(entity);
        Hair.End(entity);
        Face.End(entity);
        BodyScale.End(entity);
        Level.End(entity);
        FightPower.End(entity);
        EndTime.End(entity);
        base.End(entity);
    }
    /// <summary>
    /// Clears the children in field order, then calls base.Clear. Unlike Start, this method does
    /// not itself reassign Parent.
    /// </summary>
    public override void Clear()
    {
        Identification.Clear();
        Occupation.Clear();
        Gender.Clear();
        Hair.Clear();
        Face.Clear();
        BodyScale.Clear();
        Level.Clear();
        FightPower.Clear();
        EndTime.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers each child with the given mask and property. This method takes no stream and no
    /// entity and sets no Parent, so it works separately from Start.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Identification.RegisterTo(channelMask, property);
        Occupation.RegisterTo(channelMask, property);
        Gender.RegisterTo(channelMask, property);
        Hair.RegisterTo(channelMask, property);
        Face.RegisterTo(channelMask, property);
        BodyScale.RegisterTo(channelMask, property);
        Level.RegisterTo(channelMask, property);
        FightPower.RegisterTo(channelMask, property);
        EndTime.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        // Registers every child using this node itself as the property and
        // ViConstValueDefine.MAX_UINT16 as the mask. Every node in this file uses that same mask
        // value.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Builds a new AccountRoleProperty on every conversion and assigns each target member from the
    /// child of the same name. If data is null, the first member read (data.Identification) throws
    /// NullReferenceException.
    /// </summary>
    public static implicit operator AccountRoleProperty(ReceiveDataAccountRoleProperty data)
    {
        return new AccountRoleProperty()
        {
            Identification = data.Identification,
            Occupation = data.Occupation,
            Gender = data.Gender,
            Hair = data.Hair,
            Face = data.Face,
            BodyScale = data.BodyScale,
            Level = data.Level,
            FightPower = data.FightPower,
            EndTime = data.EndTime,
        };
    }
}
//EntityServerProperty
public class ReceiveDataEntityServerProperty : ViReceiveDataNode
{
    /// <summary>
    /// There are no nested nodes here, so SIZE equals the field count: Create, Current, Time and
    /// Time1970 give 4.
    /// </summary>
    public ViReceiveDataUInt16 Create = new ViReceiveDataUInt16();
    public ViReceiveDataUInt16 Current = new ViReceiveDataUInt16();
    public ViReceiveDataInt64 Time = new ViReceiveDataInt64();
    public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();

    public static readonly int SIZE = 4;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts the four children in field order on one channel, setting Parent after each child's
    /// Start. The ushort overload, End, Clear and RegisterTo visit the children in the same order.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Create.Start(channel, IS, entity); Create.Parent = this;
        Current.Start(channel, IS, entity); Current.Parent = this;
        Time.Start(channel, IS, entity); Time.Parent = this;
        Time1970.Start(channel, IS, entity); Time1970.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Create.Start(channelMask, IS, entity); Create.Parent = this;
        Current.Start(channelMask, IS, entity); Current.Parent = this;
        Time.Start(channelMask, IS, entity); Time.Parent = this;
        Time1970.Start(channelMask, IS, entity); Time1970.Parent = this;
    }
    /// <summary>
    /// Ends the children before the base, as in every node in this file.
    /// </summary>
    public override void End(ViEntity entity)
    {
        Create.End(entity);
        Current.End(entity);
        Time.End(entity);
        Time1970.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Create.Clear();
        Current.Clear();
        Time.Clear();
        Time1970.Clear();
        base.Clear();
    }

    /// <summary>
    /// Passes mask and property straight to each of the four scalar children. No Parent is set
    /// here.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Create.RegisterTo(channelMask, property);
        Current.RegisterTo(channelMask, property);
        Time.RegisterTo(channelMask, property);
        Time1970.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Each conversion returns a new EntityServerProperty whose four members are assigned from the
    /// matching children. A null data throws at the first member read.
    /// </summary>
    public static implicit operator EntityServerProperty(ReceiveDataEntityServerProperty data)
    {
        return new EntityServerProperty()
        {
            Create = data.Create,
            Current = data.Current,
            Time = data.Time,
            Time1970 = data.Time1970,
        };
    }
}
//ItemCountProperty
public class ReceiveDataItemCountProperty : ViReceiveDataNode
{
    /// <summary>
    /// Two scalar children give SIZE 2. ItemCountArray6 relies on this: its SIZE of 12 is six of
    /// these nodes.
    /// </summary>
    public ViReceiveDataUInt32 Item = new ViReceiveDataUInt32();
    public ViReceiveDataInt32 Count = new ViReceiveDataInt32();

    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts Item before Count, and Parent is set after each Start returns. The ushort overload
    /// keeps the same order.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        Item.Start(channel, IS, entity); Item.Parent = this;
        Count.Start(channel, IS, entity); Count.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Item.Start(channelMask, IS, entity); Item.Parent = this;
        Count.Start(channelMask, IS, entity); Count.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        Item.End(entity);
        Count.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Item.Clear();
        Count.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers Item and then Count with the supplied mask and property.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Item.RegisterTo(channelMask, property);
        Count.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Creates a new ItemCountProperty with Item and Count assigned from this node's children.
    /// </summary>
    public static implicit operator ItemCountProperty(ReceiveDataItemCountProperty data)
    {
        return new ItemCountProperty()
        {
            Item = data.Item,
            Count = data.Count,
        };
    }
}
//ItemCountArray6Property
public class ReceiveDataItemCountArray6Property : ViReceiveDataNode
{
    /// <summary>
    /// Six ItemCount elements are unrolled into the fields E0 to E5. SIZE is 6 elements times 2
    /// leaf values, which gives 12. Length counts elements instead.
    /// </summary>
    public ReceiveDataItemCountProperty E0 = new ReceiveDataItemCountProperty();
    public ReceiveDataItemCountProperty E1 = new ReceiveDataItemCountProperty();
    public ReceiveDataItemCountProperty E2 = new ReceiveDataItemCountProperty();
    public ReceiveDataItemCountProperty E3 = new ReceiveDataItemCountProperty();
    public ReceiveDataItemCountProperty E4 = new ReceiveDataItemCountProperty();
    public ReceiveDataItemCountProperty E5 = new ReceiveDataItemCountProperty();

    public static readonly int SIZE = 12;
    public static readonly int Length = 6;
    /// <summary>
    /// Returns the static element count of 6. Loops over the indexer need Length (6), not SIZE
    /// (12): with SIZE as the bound, indices 6 to 11 would all fall to the indexer's default case.
    /// </summary>
    public int GetLength() { return Length; }
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts E0 to E5 in order. Each element then starts its own Item and Count and becomes their
    /// Parent, and this node then becomes the element's Parent.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        E0.Start(channel, IS, entity); E0.Parent = this;
        E1.Start(channel, IS, entity); E1.Parent = this;
        E2.Start(channel, IS, entity); E2.Parent = this;
        E3.Start(channel, IS, entity); E3.Parent = this;
        E4.Start(channel, IS, entity); E4.Parent = this;
        E5.Start(channel, IS, entity); E5.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        E0.Start(channelMask, IS, entity); E0.Parent = this;
        E1.Start(channelMask, IS, entity); E1.Parent = this;
        E2.Start(channelMask, IS, entity); E2.Parent = this;
        E3.Start(channelMask, IS, entity); E3.Parent = this;
        E4.Start(channelMask, IS, entity); E4.Parent = this;
        E5.Start(channelMask, IS, entity); E5.Parent = this;
    }
    /// <summary>
    /// Each element's End runs before base.End, so the array node ends after all 12 leaf values.
    /// </summary>
    public override void End(ViEntity entity)
    {
        E0.End(entity);
        E1.End(entity);
        E2.End(entity);
        E3.End(entity);
        E4.End(entity);
        E5.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        E0.Clear();
        E1.Clear();
        E2.Clear();
        E3.Clear();
        E4.Clear();
        E5.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers all six elements. Each element passes the call on to its Item and Count, which
    /// covers all 12 leaf values.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        E0.RegisterTo(channelMask, property);
        E1.RegisterTo(channelMask, property);
        E2.RegisterTo(channelMask, property);
        E3.RegisterTo(channelMask, property);
        E4.RegisterTo(channelMask, property);
        E5.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        // Uses ViConstValueDefine.MAX_UINT16 and this node as the property, the same as the other
        // nodes.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Maps indices 0 to 5 to E0 to E5 through the switch. Any other index, such as 6 or -1, calls
    /// ViDebuger.Error with an empty message and then returns E0, so a bad index yields the first
    /// element instead of throwing.
    /// </summary>
    public ReceiveDataItemCountProperty this[int index]
    {
        get
        {
            switch (index)
            {
                case 0: return E0;
                case 1: return E1;
                case 2: return E2;
                case 3: return E3;
                case 4: return E4;
                case 5: return E5;
                default: ViDebuger.Error(string.Empty); return E0;
            }
        }
    }

    /// <summary>
    /// Builds a new ItemCountArray6Property and assigns E0 to E5 from the matching elements in slot
    /// order.
    /// </summary>
    public static implicit operator ItemCountArray6Property(ReceiveDataItemCountArray6Property data)
    {
        return new ItemCountArray6Property()
        {
            E0 = data.E0,
            E1 = data.E1,
            E2 = data.E2,
            E3 = data.E3,
            E4 = data.E4,
            E5 = data.E5,
        };
    }
}
//ItemProperty
public class ReceiveDataItemProperty : ViReceiveDataNode
{
    /// <summary>
    /// There are five scalar children and nothing nested, so SIZE is 5.
    /// </summary>
    public ViReceiveDataUInt64 ID = new ViReceiveDataUInt64();
    public ViReceiveDataUInt32 Template = new ViReceiveDataUInt32();
    public ViReceiveDataInt32 StackCount = new ViReceiveDataInt32();
    public ViReceiveDataUInt16 Slot = new ViReceiveDataUInt16();
    public ViReceiveDataInt64 CreateTime1970 = new ViReceiveDataInt64();

    public static readonly int SIZE = 5;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts the children in the order ID, Template, StackCount, Slot, CreateTime1970. The ushort
    /// overload, End, Clear and RegisterTo all follow this same sequence.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        ID.Start(channel, IS, entity); ID.Parent = this;
        Template.Start(channel, IS, entity); Template.Parent = this;
        StackCount.Start(channel, IS, entity); StackCount.Parent = this;
        Slot.Start(channel, IS, entity); Slot.Parent = this;
        CreateTime1970.Start(channel, IS, entity); CreateTime1970.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        ID.Start(channelMask, IS, entity); ID.Parent = this;
        Template.Start(channelMask, IS, entity); Template.Parent = this;
        StackCount.Start(channelMask, IS, entity); StackCount.Parent = this;
        Slot.Start(channelMask, IS, entity); Slot.Parent = this;
        CreateTime1970.Start(channelMask, IS, entity); CreateTime1970.Parent = this;
    }
    /// <summary>
    /// Ends all five children, then the base.
    /// </summary>
    public override void End(ViEntity entity)
    {
        ID.End(entity);
        Template.End(entity);
        StackCount.End(entity);
        Slot.End(entity);
        CreateTime1970.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        ID.Clear();
        Template.Clear();
        StackCount.Clear();
        Slot.Clear();
        CreateTime1970.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers the five scalar children in field order.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        ID.RegisterTo(channelMask, property);
        Template.RegisterTo(channelMask, property);
        StackCount.RegisterTo(channelMask, property);
        Slot.RegisterTo(channelMask, property);
        CreateTime1970.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Creates a new ItemProperty, assigning ID, Template, StackCount, Slot and CreateTime1970 from
    /// the children. Null data throws at the first read.
    /// </summary>
    public static implicit operator ItemProperty(ReceiveDataItemProperty data)
    {
        return new ItemProperty()
        {
            ID = data.ID,
            Template = data.Template,
            StackCount = data.StackCount,
            Slot = data.Slot,
            CreateTime1970 = data.CreateTime1970,
        };
    }
}
//SkinProperty
public class ReceiveDataSkinProperty : ViReceiveDataNode
{
    /// <summary>
    /// State and EndTime are its only children, so SIZE is 2. That is why the six-element skin
    /// array reports 12.
    /// </summary>
    public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
    public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();

    public static readonly int SIZE = 2;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts State, then EndTime, setting Parent after each.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        State.Start(channel, IS, entity); State.Parent = this;
        EndTime.Start(channel, IS, entity); EndTime.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        State.Start(channelMask, IS, entity); State.Parent = this;
        EndTime.Start(channelMask, IS, entity); EndTime.Parent = this;
    }
    public override void End(ViEntity entity)
    {
        State.End(entity);
        EndTime.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        State.Clear();
        EndTime.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers State and EndTime with the given mask and property.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        State.RegisterTo(channelMask, property);
        EndTime.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Returns a new SkinProperty with State and EndTime assigned from the children.
    /// </summary>
    public static implicit operator SkinProperty(ReceiveDataSkinProperty data)
    {
        return new SkinProperty()
        {
            State = data.State,
            EndTime = data.EndTime,
        };
    }
}
//SkinArrayProperty
public class ReceiveDataSkinArrayProperty : ViReceiveDataNode
{
    /// <summary>
    /// Has the same unrolled layout as ItemCountArray6, but holds skin elements. Its SIZE of 12 is
    /// 6 elements times 2, and its Length is 6.
    /// </summary>
    public ReceiveDataSkinProperty E0 = new ReceiveDataSkinProperty();
    public ReceiveDataSkinProperty E1 = new ReceiveDataSkinProperty();
    public ReceiveDataSkinProperty E2 = new ReceiveDataSkinProperty();
    public ReceiveDataSkinProperty E3 = new ReceiveDataSkinProperty();
    public ReceiveDataSkinProperty E4 = new ReceiveDataSkinProperty();
    public ReceiveDataSkinProperty E5 = new ReceiveDataSkinProperty();

    public static readonly int SIZE = 12;
    public static readonly int Length = 6;
    public int GetLength() { return Length; }
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts the six skin elements in slot order. Each element becomes Parent of its own State and
    /// EndTime, and this node becomes Parent of each element.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        E0.Start(channel, IS, entity); E0.Parent = this;
        E1.Start(channel, IS, entity); E1.Parent = this;
        E2.Start(channel, IS, entity); E2.Parent = this;
        E3.Start(channel, IS, entity); E3.Parent = this;
        E4.Start(channel, IS, entity); E4.Parent = this;
        E5.Start(channel, IS, entity); E5.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        E0.Start(channelMask, IS, entity); E0.Parent = this;
        E1.Start(channelMask, IS, entity); E1.Parent = this;
        E2.Start(channelMask, IS, entity); E2.Parent = this;
        E3.Start(channelMask, IS, entity); E3.Parent = this;
        E4.Start(channelMask, IS, entity); E4.Parent = this;
        E5.Start(channelMask, IS, entity); E5.Parent = this;
    }
    /// <summary>
    /// Ends all six elements, and with them their leaf values, before base.End.
    /// </summary>
    public override void End(ViEntity entity)
    {
        E0.End(entity);
        E1.End(entity);
        E2.End(entity);
        E3.End(entity);
        E4.End(entity);
        E5.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        E0.Clear();
        E1.Clear();
        E2.Clear();
        E3.Clear();
        E4.Clear();
        E5.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers E0 to E5. Each element passes the call on to its two scalar children.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        E0.RegisterTo(channelMask, property);
        E1.RegisterTo(channelMask, property);
        E2.RegisterTo(channelMask, property);
        E3.RegisterTo(channelMask, property);
        E4.RegisterTo(channelMask, property);
        E5.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Valid indices are 0 to 5. Anything else reports an error through ViDebuger.Error and falls
    /// back to E0.
    /// </summary>
    public ReceiveDataSkinProperty this[int index]
    {
        get
        {
            switch (index)
            {
                case 0: return E0;
                case 1: return E1;
                case 2: return E2;
                case 3: return E3;
                case 4: return E4;
                case 5: return E5;
                default: ViDebuger.Error(string.Empty); return E0;
            }
        }
    }

    /// <summary>
    /// Builds a new SkinArrayProperty, assigning each slot from the element in the same position.
    /// </summary>
    public static implicit operator SkinArrayProperty(ReceiveDataSkinArrayProperty data)
    {
        return new SkinArrayProperty()
        {
            E0 = data.E0,
            E1 = data.E1,
            E2 = data.E2,
            E3 = data.E3,
            E4 = data.E4,
            E5 = data.E5,
        };
    }
}
//HeroProperty
public class ReceiveDataHeroProperty : ViReceiveDataNode
{
    /// <summary>
    /// Four scalar children plus the nested SkinList: SIZE is 4 plus the skin array's 12, which
    /// gives 16.
    /// </summary>
    public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();
    public ViReceiveDataUInt8 UseSkin = new ViReceiveDataUInt8();
    public ViReceiveDataUInt32 Proficient = new ViReceiveDataUInt32();
    public ViReceiveDataUInt32 FightPower = new ViReceiveDataUInt32();
    public ReceiveDataSkinArrayProperty SkinList = new ReceiveDataSkinArrayProperty();

    public static readonly int SIZE = 16;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// SkinList is started last, after the four scalars. Its Start sets Parent on each skin element
    /// and their leaves. This node then becomes SkinList's Parent, which links hero to array,
    /// element and leaf across three levels.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        EndTime.Start(channel, IS, entity); EndTime.Parent = this;
        UseSkin.Start(channel, IS, entity); UseSkin.Parent = this;
        Proficient.Start(channel, IS, entity); Proficient.Parent = this;
        FightPower.Start(channel, IS, entity); FightPower.Parent = this;
        SkinList.Start(channel, IS, entity); SkinList.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        EndTime.Start(channelMask, IS, entity); EndTime.Parent = this;
        UseSkin.Start(channelMask, IS, entity); UseSkin.Parent = this;
        Proficient.Start(channelMask, IS, entity); Proficient.Parent = this;
        FightPower.Start(channelMask, IS, entity); FightPower.Parent = this;
        SkinList.Start(channelMask, IS, entity); SkinList.Parent = this;
    }
    /// <summary>
    /// Ends the scalars, then SkinList (which ends all six skins), then the base.
    /// </summary>
    public override void End(ViEntity entity)
    {
        EndTime.End(entity);
        UseSkin.End(entity);
        Proficient.End(entity);
        FightPower.End(entity);
        SkinList.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        EndTime.Clear();
        UseSkin.Clear();
        Proficient.Clear();
        FightPower.Clear();
        SkinList.Clear();
        base.Clear();
    }

    /// <summary>
    /// RegisterTo on SkinList reaches every skin element, so this one call registers all 16 leaf
    /// values.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        EndTime.RegisterTo(channelMask, property);
        UseSkin.RegisterTo(channelMask, property);
        Proficient.RegisterTo(channelMask, property);
        FightPower.RegisterTo(channelMask, property);
        SkinList.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        // Registers the whole subtree, the skin array included, with this node as the property.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Creates a new HeroProperty and assigns the four scalars and SkinList from this node's
    /// children.
    /// </summary>
    public static implicit operator HeroProperty(ReceiveDataHeroProperty data)
    {
        return new HeroProperty()
        {
            EndTime = data.EndTime,
            UseSkin = data.UseSkin,
            Proficient = data.Proficient,
            FightPower = data.FightPower,
            SkinList = data.SkinList,
        };
    }
}
//MailProperty
public class ReceiveDataMailProperty : ViReceiveDataNode
{
    /// <summary>
    /// Eight children, two of them nested. SIZE is 21: six scalar-like fields (the two strings
    /// count once each), 12 for AttachmentItems, and 3 for Sender.
    /// </summary>
    public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
    public ViReceiveDataUInt8 Type = new ViReceiveDataUInt8();
    public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();
    public ViReceiveDataString Title = new ViReceiveDataString();
    public ViReceiveDataString Content = new ViReceiveDataString();
    public ReceiveDataPlayerIdentificationProperty Sender = new ReceiveDataPlayerIdentificationProperty();
    public ViReceiveDataInt64 AttachmentReceiveTime1970 = new ViReceiveDataInt64();
    public ReceiveDataItemCountArray6Property AttachmentItems = new ReceiveDataItemCountArray6Property();

    public static readonly int SIZE = 21;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Start order is State, Type, Time1970, Title, Content, Sender, AttachmentReceiveTime1970,
    /// AttachmentItems. Sender sits in the middle, so its whole subtree is started before the
    /// attachment time. AttachmentItems, started last, walks array, element and leaf.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        State.Start(channel, IS, entity); State.Parent = this;
        Type.Start(channel, IS, entity); Type.Parent = this;
        Time1970.Start(channel, IS, entity); Time1970.Parent = this;
        Title.Start(channel, IS, entity); Title.Parent = this;
        Content.Start(channel, IS, entity); Content.Parent = this;
        Sender.Start(channel, IS, entity); Sender.Parent = this;
        AttachmentReceiveTime1970.Start(channel, IS, entity); AttachmentReceiveTime1970.Parent = this;
        AttachmentItems.Start(channel, IS, entity); AttachmentItems.Parent = this;
    }
    /// <summary>
    /// Mirrors the byte overload in the same order, passing channelMask down unchanged into Sender
    /// and AttachmentItems.
    /// </summary>
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        State.Start(channelMask, IS, entity); State.Parent = this;
        Type.Start(channelMask, IS, entity); Type.Parent = this;
        Time1970.Start(channelMask, IS, entity); Time1970.Parent = this;
        Title.Start(channelMask, IS, entity); Title.Parent = this;
        Content.Start(channelMask, IS, entity); Content.Parent = this;
        Sender.Start(channelMask, IS, entity); Sender.Parent = this;
        AttachmentReceiveTime1970.Start(channelMask, IS, entity); AttachmentReceiveTime1970.Parent = this;
        AttachmentItems.Start(channelMask, IS, entity); AttachmentItems.Parent = this;
    }
    /// <summary>
    /// Ends every child, including both nested subtrees, before base.End.
    /// </summary>
    public override void End(ViEntity entity)
    {
        State.End(entity);
        Type.End(entity);
        Time1970.End(entity);
        Title.End(entity);
        Content.End(entity);
        Sender.End(entity);
        AttachmentReceiveTime1970.End(entity);
        AttachmentItems.End(entity);
        base.End(entity);
    }
    /// <summary>
    /// Clears the children in Start order. The nested Sender and AttachmentItems nodes clear their
    /// own children first, then their own base.
    /// </summary>
    public override void Clear()
    {
        State.Clear();
        Type.Clear();
        Time1970.Clear();
        Title.Clear();
        Content.Clear();
        Sender.Clear();
        AttachmentReceiveTime1970.Clear();
        AttachmentItems.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers all eight children. The two nested nodes extend the registration down to their
    /// leaves.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        State.RegisterTo(channelMask, property);
        Type.RegisterTo(channelMask, property);
        Time1970.RegisterTo(channelMask, property);
        Title.RegisterTo(channelMask, property);
        Content.RegisterTo(channelMask, property);
        Sender.RegisterTo(channelMask, property);
        AttachmentReceiveTime1970.RegisterTo(channelMask, property);
        AttachmentItems.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Builds a new MailProperty and assigns all eight members, including Sender and
    /// AttachmentItems, from the matching children. A null data throws at the first read
    /// (data.State).
    /// </summary>
    public static implicit operator MailProperty(ReceiveDataMailProperty data)
    {
        return new MailProperty()
        {
            State = data.State,
            Type = data.Type,
            Time1970 = data.Time1970,
            Title = data.Title,
            Content = data.Content,
            Sender = data.Sender,
            AttachmentReceiveTime1970 = data.AttachmentReceiveTime1970,
            AttachmentItems = data.AttachmentItems,
        };
    }
}
//ExchangeCountArrayProperty
public class ReceiveDataExchangeCountArrayProperty : ViReceiveDataNode
{
    /// <summary>
    /// Five ReceiveDataUInt16Property elements. Here SIZE and Length are both 5, unlike the
    /// six-element arrays, so each element counts as one leaf value.
    /// </summary>
    public ReceiveDataUInt16Property E0 = new ReceiveDataUInt16Property();
    public ReceiveDataUInt16Property E1 = new ReceiveDataUInt16Property();
    public ReceiveDataUInt16Property E2 = new ReceiveDataUInt16Property();
    public ReceiveDataUInt16Property E3 = new ReceiveDataUInt16Property();
    public ReceiveDataUInt16Property E4 = new ReceiveDataUInt16Property();

    public static readonly int SIZE = 5;
    public static readonly int Length = 5;
    public int GetLength() { return Length; }
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starts E0 to E4 in order, setting this node as Parent after each element's Start.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        E0.Start(channel, IS, entity); E0.Parent = this;
        E1.Start(channel, IS, entity); E1.Parent = this;
        E2.Start(channel, IS, entity); E2.Parent = this;
        E3.Start(channel, IS, entity); E3.Parent = this;
        E4.Start(channel, IS, entity); E4.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        E0.Start(channelMask, IS, entity); E0.Parent = this;
        E1.Start(channelMask, IS, entity); E1.Parent = this;
        E2.Start(channelMask, IS, entity); E2.Parent = this;
        E3.Start(channelMask, IS, entity); E3.Parent = this;
        E4.Start(channelMask, IS, entity); E4.Parent = this;
    }
    /// <summary>
    /// Ends the five elements, then the base.
    /// </summary>
    public override void End(ViEntity entity)
    {
        E0.End(entity);
        E1.End(entity);
        E2.End(entity);
        E3.End(entity);
        E4.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        E0.Clear();
        E1.Clear();
        E2.Clear();
        E3.Clear();
        E4.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers the five elements with the supplied mask and property.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        E0.RegisterTo(channelMask, property);
        E1.RegisterTo(channelMask, property);
        E2.RegisterTo(channelMask, property);
        E3.RegisterTo(channelMask, property);
        E4.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Only indices 0 to 4 are valid here, so index 5, which is valid in the six-element arrays,
    /// reaches the default case, logs through ViDebuger.Error and returns E0.
    /// </summary>
    public ReceiveDataUInt16Property this[int index]
    {
        get
        {
            switch (index)
            {
                case 0: return E0;
                case 1: return E1;
                case 2: return E2;
                case 3: return E3;
                case 4: return E4;
                default: ViDebuger.Error(string.Empty); return E0;
            }
        }
    }

    /// <summary>
    /// Creates a new ExchangeCountArrayProperty and assigns E0 to E4 in slot order.
    /// </summary>
    public static implicit operator ExchangeCountArrayProperty(ReceiveDataExchangeCountArrayProperty data)
    {
        return new ExchangeCountArrayProperty()
        {
            E0 = data.E0,
            E1 = data.E1,
            E2 = data.E2,
            E3 = data.E3,
            E4 = data.E4,
        };
    }
}
//ExchangeActivityProperty
public class ReceiveDataExchangeActivityProperty : ViReceiveDataNode
{
    /// <summary>
    /// CountList is the only child, so SIZE is the 5 reported by the count array.
    /// </summary>
    public ReceiveDataExchangeCountArrayProperty CountList = new ReceiveDataExchangeCountArrayProperty();

    public static readonly int SIZE = 5;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// Starting CountList starts its five elements and makes this node CountList's Parent.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        CountList.Start(channel, IS, entity); CountList.Parent = this;
    }
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        CountList.Start(channelMask, IS, entity); CountList.Parent = this;
    }
    /// <summary>
    /// Ends CountList, and through it all five counts, before base.End.
    /// </summary>
    public override void End(ViEntity entity)
    {
        CountList.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        CountList.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers CountList, which in turn registers its five elements.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        CountList.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        // Registers the subtree with MAX_UINT16 and this node as the property, like every other
        // node here.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Returns a new ExchangeActivityProperty with CountList assigned from this node's CountList. A
    /// null data throws at that read.
    /// </summary>
    public static implicit operator ExchangeActivityProperty(ReceiveDataExchangeActivityProperty data)
    {
        return new ExchangeActivityProperty()
        {
            CountList = data.CountList,
        };
    }
}
