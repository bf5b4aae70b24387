/*
 * Holds one player's account, currency, progress, social and activity state as public fields, and
 * moves that state through three passes that each visit the fields in the same fixed order. Read
 * fills every field from a ViIStream, Write appends every field to a ViOStream, and Print adds
 * each field to a ViStringDictionaryStream under a text key. All three choose the serializer
 * through the generic type argument of ViSerializer, with the extra uint argument used for the
 * uint-keyed dictionaries. Read and Write pass only values and no field names, so their sequences
 * must stay in step: a field that is added, removed, reordered or retyped must be changed in both,
 * and in Print to keep the dump complete.
 */
using System.Collections.Generic;
using System.Linq;
/// <summary>
/// The class has no constructor or field initializers, so reference fields such as the strings,
/// lists, dictionaries and LoginActivityProperty stay null until Read assigns them or a caller sets
/// them; Write and Print receive whatever the fields hold when they are called.
/// </summary>
public class PlayerProperty
{
    public static readonly int INDEX_PROPERTY_COUNT;


    // 数据更新编号
    public ulong DataVersion;
    //昵称
    public string NameAlias;
    //等级
    public short Level;
    //公会ID
    public ulong GuildID;
    //公会名字
    public string GuildName;
    //称号列表
    public List<DesignationProperty> DesignationList;
    //统目名字
    public string GUName;
    //原型名字
    public string ProtoName;
    //平台账户ID
    public ulong AccountID;
    //平台账户名字
    public string AccountName;
    //GM等级
    public byte GMLevel;
    //GM管理范围
    public byte GMRange;
    //玩家终端来源渠道
    public string SourceTag;
    //玩家终端来源日期
    public string SourceDate;
    //激活CD_KEY
    public string CDKey;
    //激活CD_KEY的渠道
    public string CDKeyTag;
    //最近绑定的IP
    public string IP;
    //最近绑定的MAC地址
    public string MacAdress;
    //身份识别
    public byte Identification;
    //最近活跃时间1970
    public long ActiveTime;
    //创建时间
    public long CreateTime;
    //登陆次数
    public long LoginCount;
    //登陆时间1970
    public long LoginTime;
    //累计在线时长
    public long AccumulateOnlineDuration;
    //上次在线时长
    public long LastDayOnlineDuration;
    //最后一次在线时间1970
    public long LastOnlineTime1970; 
    //创建1970日期数
    public int CreateDayNumber1970;
    //当前1970日期数
    public int CurrentDayNumber1970;
    //连续登陆天数
    public short ContinuousLoginDayCount;
    //连续登陆中最大天数
    public short ContinuousLoginDayMaxCount;
    //累积登陆天数
    public short AccumulateLoginDayCount;
    //用户图标索引
    public ushort Icon;
    //角色经验
    public long XP;
    //双倍经验截止时间1970
    public long DoubleXPEndTime1970;
    //双倍金币截止时间1970
    public long DoubleJinBiEndTime1970;
    //客户端控制状态
    public byte ClientControlState;
    //金币
    public long JinBi;
    //钻石
    public long ZuanShi;
    //点券
    public long DianQuan;
    //累积金币
    public long AccumulateJinBi;
    //累积钻石
    public long AccumulateZuanShi;
    //累积点券
    public long AccumulateDianQuan;
    //VIP等级
    public short VIPLevel;
    //VIP截止时间
    public long VIPEndTime;
    //邮件列表
    public List<MailProperty> CacheMailList;
    //匹配邀请列表
    public List<PartyInvitorProperty> PartyMatchInviteList;
    //物品列表
    public List<ItemProperty> ItemList;
    //英雄库
    public Dictionary<uint, HeroProperty> HeroList;
    //物品使用次数列表
    public Dictionary<uint, Int32Property> ItemUseCountList;
    //活动任务组别
    public uint GoalLevel;
    //活动任务数值
    public uint GoalValue;
    //活动任务排名
    public uint GoalRank;
    //活动任务列表
    public Dictionary<uint, GoalProperty> GoalList;
    //活动任务奖励列表
    public List<GoalRewardProperty> GoalRewardList;
    //成就目标完成奖励记录列表
    public List<UInt32Property> GoalLevelRewardList;
    //聊天禁止结束时间1970
    public long ChatEndTime1970;
    //世界聊天禁止结束时间1970
    public long ChatInWorldEndTime1970;
    //登陆活动
    public LoginActivityProperty LoginActivityProperty;
    //活动列表
    public Dictionary<uint, ActivityProperty> ActivityList;
    //兑换码活动列表
    public Dictionary<uint, ExchangeActivityProperty> ExchangeActivityList;
    //集卡列表
    public List<UInt64Property> CollectHeroList;
    //总累积获得胜利次数
    public uint AccumulateWinCount;
    //总累积获得助攻次数
    public uint AccumulateAssistCount;
    //总累积获得击杀次数
    public uint AccumulateKillCount;
    //总累积获得MVP次数
    public uint AccumulateMVPCount;
    //总累积获得连续胜利次数
    public uint ContinuousWinCount;
    //游戏结果列表
    public List<GameResultProperty> GameResultList;

    public static readonly int SIZE = 78;

    /// <summary>
    /// Overwrites every field of this instance from IS, one call per field, in declaration order.
    /// Each field is passed as an out argument, so by language rules the serializer must assign it
    /// without reading its old content; earlier values are replaced, never merged. Reading is
    /// sequential, so IS must be positioned where a matching Write began.
    /// </summary>
    public void Read(ViIStream IS)
    {
        // DataVersion is the first value consumed, so anything inserted above this call shifts
        // every later field.
        ViSerializer<ulong>.Read(IS, out DataVersion);
        ViSerializer<string>.Read(IS, out NameAlias);
        ViSerializer<short>.Read(IS, out Level);
        ViSerializer<ulong>.Read(IS, out GuildID);
        ViSerializer<string>.Read(IS, out GuildName);
        // This is the first collection in the sequence. The element type argument selects how each
        // DesignationProperty is read, and the list object comes from the serializer, not from
        // this class.
        ViSerializer<DesignationProperty>.Read(IS, out DesignationList);
        ViSerializer<string>.Read(IS, out GUName);
        ViSerializer<string>.Read(IS, out ProtoName);
        ViSerializer<ulong>.Read(IS, out AccountID);
        ViSerializer<string>.Read(IS, out AccountName);
        ViSerializer<byte>.Read(IS, out GMLevel);
        ViSerializer<byte>.Read(IS, out GMRange);
        ViSerializer<string>.Read(IS, out SourceTag);
        ViSerializer<string>.Read(IS, out SourceDate);
        ViSerializer<string>.Read(IS, out CDKey);
        ViSerializer<string>.Read(IS, out CDKeyTag);
        ViSerializer<string>.Read(IS, out IP);
        ViSerializer<string>.Read(IS, out MacAdress);
        ViSerializer<byte>.Read(IS, out Identification);
        // The seven long values from ActiveTime to LastOnlineTime1970 share one type. Swapping two
        // of them here but not in Write would silently exchange their values, because the stream
        // carries nothing that tells them apart.
        ViSerializer<long>.Read(IS, out ActiveTime);
        ViSerializer<long>.Read(IS, out CreateTime);
        ViSerializer<long>.Read(IS, out LoginCount);
        ViSerializer<long>.Read(IS, out LoginTime);
        ViSerializer<long>.Read(IS, out AccumulateOnlineDuration);
        ViSerializer<long>.Read(IS, out LastDayOnlineDuration);
        ViSerializer<long>.Read(IS, out LastOnlineTime1970);
        // The two day numbers are read as int, unlike the long timestamps around them. The type
        // argument must match the one Write uses, or the two passes disagree on the field's
        // encoding.
        ViSerializer<int>.Read(IS, out CreateDayNumber1970);
        ViSerializer<int>.Read(IS, out CurrentDayNumber1970);
        ViSerializer<short>.Read(IS, out ContinuousLoginDayCount);
        ViSerializer<short>.Read(IS, out ContinuousLoginDayMaxCount);
        ViSerializer<short>.Read(IS, out AccumulateLoginDayCount);
        // Icon is the only ushort field, so this is the only place where the ushort serializer is
        // used.
        ViSerializer<ushort>.Read(IS, out Icon);
        ViSerializer<long>.Read(IS, out XP);
        ViSerializer<long>.Read(IS, out DoubleXPEndTime1970);
        ViSerializer<long>.Read(IS, out DoubleJinBiEndTime1970);
        ViSerializer<byte>.Read(IS, out ClientControlState);
        // The three balances are read before their accumulated totals, mirroring Write; the class
        // does nothing to tie a balance to its total.
        ViSerializer<long>.Read(IS, out JinBi);
        ViSerializer<long>.Read(IS, out ZuanShi);
        ViSerializer<long>.Read(IS, out DianQuan);
        ViSerializer<long>.Read(IS, out AccumulateJinBi);
        ViSerializer<long>.Read(IS, out AccumulateZuanShi);
        ViSerializer<long>.Read(IS, out AccumulateDianQuan);
        ViSerializer<short>.Read(IS, out VIPLevel);
        ViSerializer<long>.Read(IS, out VIPEndTime);
        // From here on, collections and scalars interleave. CacheMailList, PartyMatchInviteList
        // and ItemList use the list form of Read, which takes only an element type.
        ViSerializer<MailProperty>.Read(IS, out CacheMailList);
        ViSerializer<PartyInvitorProperty>.Read(IS, out PartyMatchInviteList);
        ViSerializer<ItemProperty>.Read(IS, out ItemList);
        // The extra uint type argument selects the dictionary form with uint keys.
        // ItemUseCountList, GoalList, ActivityList and ExchangeActivityList are read the same way.
        ViSerializer<HeroProperty>.Read<uint>(IS, out HeroList);
        ViSerializer<Int32Property>.Read<uint>(IS, out ItemUseCountList);
        // GoalLevel, GoalValue and GoalRank are three uint scalars read between the
        // ItemUseCountList and GoalList dictionaries.
        ViSerializer<uint>.Read(IS, out GoalLevel);
        ViSerializer<uint>.Read(IS, out GoalValue);
        ViSerializer<uint>.Read(IS, out GoalRank);
        ViSerializer<GoalProperty>.Read<uint>(IS, out GoalList);
        ViSerializer<GoalRewardProperty>.Read(IS, out GoalRewardList);
        ViSerializer<UInt32Property>.Read(IS, out GoalLevelRewardList);
        ViSerializer<long>.Read(IS, out ChatEndTime1970);
        ViSerializer<long>.Read(IS, out ChatInWorldEndTime1970);
        // The field shares its type's name, so this. names the field explicitly as the out target.
        // Because the target is a single object, the single-value form is used rather than a list
        // form.
        ViSerializer<LoginActivityProperty>.Read(IS, out this.LoginActivityProperty);
        ViSerializer<ActivityProperty>.Read<uint>(IS, out ActivityList);
        ViSerializer<ExchangeActivityProperty>.Read<uint>(IS, out ExchangeActivityList);
        ViSerializer<UInt64Property>.Read(IS, out CollectHeroList);
        // Five uint counters run from AccumulateWinCount to ContinuousWinCount, just before the
        // final list.
        ViSerializer<uint>.Read(IS, out AccumulateWinCount);
        ViSerializer<uint>.Read(IS, out AccumulateAssistCount);
        ViSerializer<uint>.Read(IS, out AccumulateKillCount);
        ViSerializer<uint>.Read(IS, out AccumulateMVPCount);
        ViSerializer<uint>.Read(IS, out ContinuousWinCount);
        // GameResultList is the last value Read consumes.
        ViSerializer<GameResultProperty>.Read(IS, out GameResultList);
    }

    /// <summary>
    /// Appends every field to OS with the same order and the same type arguments that Read uses, so
    /// that Read can consume the output field by field. Fields are passed exactly as they are,
    /// including null references; how a null is encoded is left to ViSerializer.
    /// </summary>
    public void Write(ViOStream OS)
    {
        // This must stay the first Append, matching the first Read.
        ViSerializer<ulong>.Append(OS, DataVersion);
        ViSerializer<string>.Append(OS, NameAlias);
        ViSerializer<short>.Append(OS, Level);
        ViSerializer<ulong>.Append(OS, GuildID);
        ViSerializer<string>.Append(OS, GuildName);
        // Lists are appended through the element-typed form, the counterpart of the
        // DesignationList read.
        ViSerializer<DesignationProperty>.Append(OS, DesignationList);
        ViSerializer<string>.Append(OS, GUName);
        ViSerializer<string>.Append(OS, ProtoName);
        ViSerializer<ulong>.Append(OS, AccountID);
        ViSerializer<string>.Append(OS, AccountName);
        ViSerializer<byte>.Append(OS, GMLevel);
        ViSerializer<byte>.Append(OS, GMRange);
        ViSerializer<string>.Append(OS, SourceTag);
        ViSerializer<string>.Append(OS, SourceDate);
        ViSerializer<string>.Append(OS, CDKey);
        ViSerializer<string>.Append(OS, CDKeyTag);
        ViSerializer<string>.Append(OS, IP);
        ViSerializer<string>.Append(OS, MacAdress);
        ViSerializer<byte>.Append(OS, Identification);
        ViSerializer<long>.Append(OS, ActiveTime);
        ViSerializer<long>.Append(OS, CreateTime);
        ViSerializer<long>.Append(OS, LoginCount);
        ViSerializer<long>.Append(OS, LoginTime);
        ViSerializer<long>.Append(OS, AccumulateOnlineDuration);
        ViSerializer<long>.Append(OS, LastDayOnlineDuration);
        ViSerializer<long>.Append(OS, LastOnlineTime1970);
        ViSerializer<int>.Append(OS, CreateDayNumber1970);
        ViSerializer<int>.Append(OS, CurrentDayNumber1970);
        ViSerializer<short>.Append(OS, ContinuousLoginDayCount);
        ViSerializer<short>.Append(OS, ContinuousLoginDayMaxCount);
        ViSerializer<short>.Append(OS, AccumulateLoginDayCount);
        ViSerializer<ushort>.Append(OS, Icon);
        ViSerializer<long>.Append(OS, XP);
        ViSerializer<long>.Append(OS, DoubleXPEndTime1970);
        ViSerializer<long>.Append(OS, DoubleJinBiEndTime1970);
        ViSerializer<byte>.Append(OS, ClientControlState);
        ViSerializer<long>.Append(OS, JinBi);
        ViSerializer<long>.Append(OS, ZuanShi);
        ViSerializer<long>.Append(OS, DianQuan);
        ViSerializer<long>.Append(OS, AccumulateJinBi);
        ViSerializer<long>.Append(OS, AccumulateZuanShi);
        ViSerializer<long>.Append(OS, AccumulateDianQuan);
        ViSerializer<short>.Append(OS, VIPLevel);
        ViSerializer<long>.Append(OS, VIPEndTime);
        ViSerializer<MailProperty>.Append(OS, CacheMailList);
        ViSerializer<PartyInvitorProperty>.Append(OS, PartyMatchInviteList);
        ViSerializer<ItemProperty>.Append(OS, ItemList);
        // Dictionary fields use Append with the uint key type, exactly as Read reads them.
        ViSerializer<HeroProperty>.Append<uint>(OS, HeroList);
        ViSerializer<Int32Property>.Append<uint>(OS, ItemUseCountList);
        ViSerializer<uint>.Append(OS, GoalLevel);
        ViSerializer<uint>.Append(OS, GoalValue);
        ViSerializer<uint>.Append(OS, GoalRank);
        ViSerializer<GoalProperty>.Append<uint>(OS, GoalList);
        ViSerializer<GoalRewardProperty>.Append(OS, GoalRewardList);
        ViSerializer<UInt32Property>.Append(OS, GoalLevelRewardList);
        ViSerializer<long>.Append(OS, ChatEndTime1970);
        ViSerializer<long>.Append(OS, ChatInWorldEndTime1970);
        // Appended as one object, matching its single-value read in Read.
        ViSerializer<LoginActivityProperty>.Append(OS, this.LoginActivityProperty);
        ViSerializer<ActivityProperty>.Append<uint>(OS, ActivityList);
        ViSerializer<ExchangeActivityProperty>.Append<uint>(OS, ExchangeActivityList);
        ViSerializer<UInt64Property>.Append(OS, CollectHeroList);
        ViSerializer<uint>.Append(OS, AccumulateWinCount);
        ViSerializer<uint>.Append(OS, AccumulateAssistCount);
        ViSerializer<uint>.Append(OS, AccumulateKillCount);
        ViSerializer<uint>.Append(OS, AccumulateMVPCount);
        ViSerializer<uint>.Append(OS, ContinuousWinCount);
        // This is the last value written, matching the last value Read consumes.
        ViSerializer<GameResultProperty>.Append(OS, GameResultList);
    }

    /// <summary>
    /// Builds a readable dump rather than a binary stream. Each field goes to OS under the key head
    /// plus the field's name, in the same order as Write. The head prefix lets a caller namespace
    /// the keys: for example, head "Player." gives the Level entry the key "Player.Level".
    /// </summary>
    public void Print(string head, ViStringDictionaryStream OS)
    {
        // The key names are literal strings, not derived from the fields, so renaming a field
        // leaves its printed key unchanged until the string is edited too.
        ViSerializer<ulong>.Append(OS, head + "DataVersion", DataVersion);
        ViSerializer<string>.Append(OS, head + "NameAlias", NameAlias);
        ViSerializer<short>.Append(OS, head + "Level", Level);
        ViSerializer<ulong>.Append(OS, head + "GuildID", GuildID);
        ViSerializer<string>.Append(OS, head + "GuildName", GuildName);
        // Collections get the same prefixed key as scalars; how their elements are laid out under
        // that key is decided by ViSerializer.
        ViSerializer<DesignationProperty>.Append(OS, head + "DesignationList", DesignationList);
        ViSerializer<string>.Append(OS, head + "GUName", GUName);
        ViSerializer<string>.Append(OS, head + "ProtoName", ProtoName);
        ViSerializer<ulong>.Append(OS, head + "AccountID", AccountID);
        ViSerializer<string>.Append(OS, head + "AccountName", AccountName);
        ViSerializer<byte>.Append(OS, head + "GMLevel", GMLevel);
        ViSerializer<byte>.Append(OS, head + "GMRange", GMRange);
        ViSerializer<string>.Append(OS, head + "SourceTag", SourceTag);
        ViSerializer<string>.Append(OS, head + "SourceDate", SourceDate);
        ViSerializer<string>.Append(OS, head + "CDKey", CDKey);
        ViSerializer<string>.Append(OS, head + "CDKeyTag", CDKeyTag);
        ViSerializer<string>.Append(OS, head + "IP", IP);
        ViSerializer<string>.Append(OS, head + "MacAdress", MacAdress);
        ViSerializer<byte>.Append(OS, head + "Identification", Identification);
        ViSerializer<long>.Append(OS, head + "ActiveTime", ActiveTime);
        ViSerializer<long>.Append(OS, head + "CreateTime", CreateTime);
        ViSerializer<long>.Append(OS, head + "LoginCount", LoginCount);
        ViSerializer<long>.Append(OS, head + "LoginTime", LoginTime);
        ViSerializer<long>.Append(OS, head + "AccumulateOnlineDuration", AccumulateOnlineDuration);
        ViSerializer<long>.Append(OS, head + "LastDayOnlineDuration", LastDayOnlineDuration);
        ViSerializer<long>.Append(OS, head + "LastOnlineTime1970", LastOnlineTime1970);
        ViSerializer<int>.Append(OS, head + "CreateDayNumber1970", CreateDayNumber1970);
        ViSerializer<int>.Append(OS, head + "CurrentDayNumber1970", CurrentDayNumber1970);
        ViSerializer<short>.Append(OS, head + "ContinuousLoginDayCount", ContinuousLoginDayCount);
        ViSerializer<short>.Append(OS, head + "ContinuousLoginDayMaxCount", ContinuousLoginDayMaxCount);
        ViSerializer<short>.Append(OS, head + "AccumulateLoginDayCount", AccumulateLoginDayCount);
        ViSerializer<ushort>.Append(OS, head + "Icon", Icon);
        ViSerializer<long>.Append(OS, head + "XP", XP);
        ViSerializer<long>.Append(OS, head + "DoubleXPEndTime1970", DoubleXPEndTime1970);
        ViSerializer<long>.Append(OS, head + "DoubleJinBiEndTime1970", DoubleJinBiEndTime1970);
        ViSerializer<byte>.Append(OS, head + "ClientControlState", ClientControlState);
        ViSerializer<long>.Append(OS, head + "JinBi", JinBi);
        ViSerializer<long>.Append(OS, head + "ZuanShi", ZuanShi);
        ViSerializer<long>.Append(OS, head + "DianQuan", DianQuan);
        ViSerializer<long>.Append(OS, head + "AccumulateJinBi", AccumulateJinBi);
        ViSerializer<long>.Append(OS, head + "AccumulateZuanShi", AccumulateZuanShi);
        ViSerializer<long>.Append(OS, head + "AccumulateDianQuan", AccumulateDianQuan);
        ViSerializer<short>.Append(OS, head + "VIPLevel", VIPLevel);
        ViSerializer<long>.Append(OS, head + "VIPEndTime", VIPEndTime);
        ViSerializer<MailProperty>.Append(OS, head + "CacheMailList", CacheMailList);
        ViSerializer<PartyInvitorProperty>.Append(OS, head + "PartyMatchInviteList", PartyMatchInviteList);
        ViSerializer<ItemProperty>.Append(OS, head + "ItemList", ItemList);
        // Dictionaries are printed through the uint-keyed form, the same form Write uses for them.
        ViSerializer<HeroProperty>.Append<uint>(OS, head + "HeroList", HeroList);
        ViSerializer<Int32Property>.Append<uint>(OS, head + "ItemUseCountList", ItemUseCountList);
        ViSerializer<uint>.Append(OS, head + "GoalLevel", GoalLevel);
        ViSerializer<uint>.Append(OS, head + "GoalValue", GoalValue);
        ViSerializer<uint>.Append(OS, head + "GoalRank", GoalRank);
        ViSerializer<GoalProperty>.Append<uint>(OS, head + "GoalList", GoalList);
        ViSerializer<GoalRewardProperty>.Append(OS, head + "GoalRewardList", GoalRewardList);
        ViSerializer<UInt32Property>.Append(OS, head + "GoalLevelRewardList", GoalLevelRewardList);
        ViSerializer<long>.Append(OS, head + "ChatEndTime1970", ChatEndTime1970);
        ViSerializer<long>.Append(OS, head + "ChatInWorldEndTime1970", ChatInWorldEndTime1970);
        // The key text "LoginActivityProperty" names the field, and this. again selects the field
        // rather than the type of the same name.
        ViSerializer<LoginActivityProperty>.Append(OS, head + "LoginActivityProperty", this.LoginActivityProperty);
        ViSerializer<ActivityProperty>.Append<uint>(OS, head + "ActivityList", ActivityList);
        ViSerializer<ExchangeActivityProperty>.Append<uint>(OS, head + "ExchangeActivityList", ExchangeActivityList);
        ViSerializer<UInt64Property>.Append(OS, head + "CollectHeroList", CollectHeroList);
        ViSerializer<uint>.Append(OS, head + "AccumulateWinCount", AccumulateWinCount);
        ViSerializer<uint>.Append(OS, head + "AccumulateAssistCount", AccumulateAssistCount);
        ViSerializer<uint>.Append(OS, head + "AccumulateKillCount", AccumulateKillCount);
        ViSerializer<uint>.Append(OS, head + "AccumulateMVPCount", AccumulateMVPCount);
        ViSerializer<uint>.Append(OS, head + "ContinuousWinCount", ContinuousWinCount);
        // This is the last entry printed. A field added to Read and Write also needs its own call
        // here, or the dump will leave it out.
        ViSerializer<GameResultProperty>.Append(OS, head + "GameResultList", GameResultList);
    }
}
