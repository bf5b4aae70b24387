/// <summary>
/// Mirrors the offline snapshot fields on the receiving side as one receive holder per field, each
/// tied to this object through the base class. The constructor reserves space and registers all ten
/// holders. StartProperty then loads initial values from a stream, and OnPropertyUpdate applies
/// later updates addressed by index. EndProperty and Clear pass the end or reset to the base first
/// and then to each holder in declaration order.
/// </summary>
public class PlayerOfflineBoxReceiveProperty : PlayerComponentReceiveProperty
{
    public PlayerOfflineBoxReceiveProperty() {
        // Space for SIZE entries is reserved before any RegisterTo call, and the indexed-property
        // count is reserved only after all ten holders are registered.
        ReservePropertySize(SIZE);
        Level.RegisterTo(1, this);
        Occupation.RegisterTo(1, this);
        Gender.RegisterTo(1, this);
        Faction.RegisterTo(1, this);
        ZuanShi.RegisterTo(1, this);
        CostZuanShi.RegisterTo(1, this);
        JinZi.RegisterTo(1, this);
        CostJinZi.RegisterTo(1, this);
        ZuanShiModRecordList.RegisterTo(1, this);
        JinZiModRecordList.RegisterTo(1, this);
        ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
    }
    /// <summary>
    /// Ten are added here, matching the ten RegisterTo calls in the constructor. A new field needs
    /// a holder, a registration, a Start, End and Clear call, and this count raised.
    /// </summary>
    public static readonly int SIZE = PlayerComponentReceiveProperty.SIZE + 10;
    public static readonly int INDEX_PROPERTY_COUNT = PlayerComponentReceiveProperty.INDEX_PROPERTY_COUNT;
    private ViReceiveDataInt16 Level = new ViReceiveDataInt16();
    private ViReceiveDataUInt8 Occupation = new ViReceiveDataUInt8();
    private ViReceiveDataUInt8 Gender = new ViReceiveDataUInt8();
    private ViReceiveDataUInt8 Faction = new ViReceiveDataUInt8();
    private ViReceiveDataInt64 ZuanShi = new ViReceiveDataInt64();
    private ViReceiveDataInt64 CostZuanShi = new ViReceiveDataInt64();
    private ViReceiveDataInt64 JinZi = new ViReceiveDataInt64();
    private ViReceiveDataInt64 CostJinZi = new ViReceiveDataInt64();
    private ViReceiveDataArray<ReceiveDataMoneyModRecordProperty, MoneyModRecordProperty> ZuanShiModRecordList = new ViReceiveDataArray<ReceiveDataMoneyModRecordProperty, MoneyModRecordProperty>();
    private ViReceiveDataArray<ReceiveDataMoneyModRecordProperty, MoneyModRecordProperty> JinZiModRecordList = new ViReceiveDataArray<ReceiveDataMoneyModRecordProperty, MoneyModRecordProperty>();
    public override void OnPropertyUpdate(byte channel, ViIStream IS, ViEntity entity)
    {
        // Each update message begins with a ushort index. It is read here and handed, with the
        // channel, the rest of the stream and the entity, to the base's OnUpdate.
        ushort index;
        IS.Read(out index);
        OnUpdate(index, channel, IS, entity);
    }
    public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        // Every holder reads from the same stream in turn, so the base's data comes first. The
        // order below must match the sender's field order, which is the same order as the
        // registrations.
        base.StartProperty(channelMask, IS, entity);
        Level.Start(channelMask, IS, entity);
        Occupation.Start(channelMask, IS, entity);
        Gender.Start(channelMask, IS, entity);
        Faction.Start(channelMask, IS, entity);
        ZuanShi.Start(channelMask, IS, entity);
        CostZuanShi.Start(channelMask, IS, entity);
        JinZi.Start(channelMask, IS, entity);
        CostJinZi.Start(channelMask, IS, entity);
        ZuanShiModRecordList.Start(channelMask, IS, entity);
        JinZiModRecordList.Start(channelMask, IS, entity);
    }
    public override void EndProperty(ViEntity entity)
    {
        base.EndProperty(entity);
        Level.End(entity);
        Occupation.End(entity);
        Gender.End(entity);
        Faction.End(entity);
        ZuanShi.End(entity);
        CostZuanShi.End(entity);
        JinZi.End(entity);
        CostJinZi.End(entity);
        ZuanShiModRecordList.End(entity);
        JinZiModRecordList.End(entity);
    }
    public override void Clear()
    {
        base.Clear();
        Level.Clear();
        Occupation.Clear();
        Gender.Clear();
        Faction.Clear();
        ZuanShi.Clear();
        CostZuanShi.Clear();
        JinZi.Clear();
        CostJinZi.Clear();
        ZuanShiModRecordList.Clear();
        JinZiModRecordList.Clear();
    }
}
