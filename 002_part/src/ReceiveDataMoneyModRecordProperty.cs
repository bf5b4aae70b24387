//MoneyModRecordProperty
public class ReceiveDataMoneyModRecordProperty : ViReceiveDataNode
{
    /// <summary>
    /// Every method below visits the four leaves in this same order, and that order must match the
    /// field order of the stream being read.
    /// </summary>
    public ViReceiveDataUInt32 Type = new ViReceiveDataUInt32();
    public ViReceiveDataInt64 FromMoney = new ViReceiveDataInt64();
    public ViReceiveDataInt64 ToMoney = new ViReceiveDataInt64();
    public ViReceiveDataInt64 Time1970 = new ViReceiveDataInt64();

    /// <summary>
    /// One per leaf field; GetSize reports it.
    /// </summary>
    public static readonly int SIZE = 4;
    public override int GetSize() { return SIZE; }

    /// <summary>
    /// The fields are read in MoneyModRecordPropertySerializer's order.
    /// </summary>
    public override void Start(byte channel, ViIStream IS, ViEntity entity)
    {
        // Each leaf reads its part from IS and then takes this node as Parent.
        Type.Start(channel, IS, entity); Type.Parent = this;
        FromMoney.Start(channel, IS, entity); FromMoney.Parent = this;
        ToMoney.Start(channel, IS, entity); ToMoney.Parent = this;
        Time1970.Start(channel, IS, entity); Time1970.Parent = this;
    }
    /// <summary>
    /// Same steps as the single-channel overload, driven by a channel mask instead.
    /// </summary>
    public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        Type.Start(channelMask, IS, entity); Type.Parent = this;
        FromMoney.Start(channelMask, IS, entity); FromMoney.Parent = this;
        ToMoney.Start(channelMask, IS, entity); ToMoney.Parent = this;
        Time1970.Start(channelMask, IS, entity); Time1970.Parent = this;
    }
    /// <summary>
    /// Leaves end first and base.End runs last, so the node finishes only after all its fields.
    /// </summary>
    public override void End(ViEntity entity)
    {
        Type.End(entity);
        FromMoney.End(entity);
        ToMoney.End(entity);
        Time1970.End(entity);
        base.End(entity);
    }
    public override void Clear()
    {
        Type.Clear();
        FromMoney.Clear();
        ToMoney.Clear();
        Time1970.Clear();
        base.Clear();
    }

    /// <summary>
    /// Registers each leaf under channelMask with property.
    /// </summary>
    public void RegisterTo(ushort channelMask, ViReceiveProperty property)
    {
        Type.RegisterTo(channelMask, property);
        FromMoney.RegisterTo(channelMask, property);
        ToMoney.RegisterTo(channelMask, property);
        Time1970.RegisterTo(channelMask, property);
    }
    //子类注册到类数组时，才会调用
    public override void StartByArray()
    {
        // An array element registers its leaves into itself under the MAX_UINT16 mask, not into an
        // outer property.
        RegisterTo(ViConstValueDefine.MAX_UINT16, this);
    }

    /// <summary>
    /// Builds a plain MoneyModRecordProperty from the leaves' current values, one field each.
    /// </summary>
    public static implicit operator MoneyModRecordProperty(ReceiveDataMoneyModRecordProperty data)
    {
        return new MoneyModRecordProperty()
        {
            Type = data.Type,
            FromMoney = data.FromMoney,
            ToMoney = data.ToMoney,
            Time1970 = data.Time1970,
        };
    }
}
