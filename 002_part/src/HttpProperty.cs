/*
 * Defines pairs of classes that carry record data for an HTTP relay, a PVP space manager, and
 * parties with and without matching state. Each plain class reads, writes and prints its fields by
 * position through ViSerializer: Read and Write must walk the fields in the same order, and Print
 * emits the same fields as name-keyed entries. Each matching receive class derives from
 * ViReceiveProperty. Its constructor reserves slots and registers one receive-data object per
 * field. StartProperty, EndProperty and Clear then forward to the base class and to those objects
 * in declaration order. The two matching classes extend the party pair by running the base logic
 * first and then handling three extra fields.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Http 중계기 저장 속성
/// </summary>
public class HttpRecordProperty
{
    public static readonly int INDEX_PROPERTY_COUNT = 0;
    /// <summary>
    /// First value in the stream. Every Read and Write starts here, so inserting a field before it
    /// shifts all later values.
    /// </summary>
    public ulong DataVersion;
    public long StartTime1970;
    public long AccumulateDepositMoney;
    public long AccumulateDepositCount;
    public long AccumulateDepositSuccMoney;
    public long AccumulateDepositSuccCount;
    public long DepositOrderNo;
    /// <summary>
    /// Four dictionaries keyed by long. They are serialized after the seven scalar values, in this
    /// exact order, through the keyed overload of ViSerializer.
    /// </summary>
    public Dictionary<long, HTTPDepositProperty> DepositList;
    public Dictionary<long, HTTPDepositProperty> DepositExecList;
    public Dictionary<long, HTTPDepositProperty> DepositFailList;
    public Dictionary<long, HTTPDepositProperty> DepositHistoryList;

    public HttpRecordProperty()
    {
    }

    /// <summary>
    /// Eleven, matching the eleven fields handled by Read and Write and the SIZE of
    /// HttpRecordReceiveProperty.
    /// </summary>
    public static readonly int SIZE = 11;

    /// <summary>
    /// Nothing in the stream identifies a field, so values are taken purely by position. This
    /// sequence must mirror Write call for call, or every following field decodes from the wrong
    /// bytes. Each out argument replaces the field, including the four dictionaries.
    /// </summary>
    public void Read(ViIStream IS)
    {
        ViSerializer<ulong>.Read(IS, out DataVersion);
        ViSerializer<long>.Read(IS, out StartTime1970);
        ViSerializer<long>.Read(IS, out AccumulateDepositMoney);
        ViSerializer<long>.Read(IS, out AccumulateDepositCount);
        ViSerializer<long>.Read(IS, out AccumulateDepositSuccMoney);
        ViSerializer<long>.Read(IS, out AccumulateDepositSuccCount);
        ViSerializer<long>.Read(IS, out DepositOrderNo);
        ViSerializer<HTTPDepositProperty>.Read<long>(IS, out DepositList);
        ViSerializer<HTTPDepositProperty>.Read<long>(IS, out DepositExecList);
        ViSerializer<HTTPDepositProperty>.Read<long>(IS, out DepositFailList);
        ViSerializer<HTTPDepositProperty>.Read<long>(IS, out DepositHistoryList);
    }

    /// <summary>
    /// Appends the fields in the order Read expects. Adding a field means placing it at the same
    /// position in Read, Print and the receive class.
    /// </summary>
    public void Write(ViOStream OS)
    {
        ViSerializer<ulong>.Append(OS, DataVersion);
        ViSerializer<long>.Append(OS, StartTime1970);
        ViSerializer<long>.Append(OS, AccumulateDepositMoney);
        ViSerializer<long>.Append(OS, AccumulateDepositCount);
        ViSerializer<long>.Append(OS, AccumulateDepositSuccMoney);
        ViSerializer<long>.Append(OS, AccumulateDepositSuccCount);
        ViSerializer<long>.Append(OS, DepositOrderNo);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, DepositList);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, DepositExecList);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, DepositFailList);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, DepositHistoryList);
    }

    /// <summary>
    /// Builds each key by prefixing the field name with head. For example, head "rec." yields keys
    /// such as "rec.DataVersion" and "rec.DepositList", which keeps entries from nested or repeated
    /// records distinct.
    /// </summary>
    public void Print(string head, ViStringDictionaryStream OS)
    {
        ViSerializer<ulong>.Append(OS, head + "DataVersion", DataVersion);
        ViSerializer<long>.Append(OS, head + "StartTime1970", StartTime1970);
        ViSerializer<long>.Append(OS, head + "AccumulateDepositMoney", AccumulateDepositMoney);
        ViSerializer<long>.Append(OS, head + "AccumulateDepositCount", AccumulateDepositCount);
        ViSerializer<long>.Append(OS, head + "AccumulateDepositSuccMoney", AccumulateDepositSuccMoney);
        ViSerializer<long>.Append(OS, head + "AccumulateDepositSuccCount", AccumulateDepositSuccCount);
        ViSerializer<long>.Append(OS, head + "DepositOrderNo", DepositOrderNo);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, head + "DepositList", DepositList);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, head + "DepositExecList", DepositExecList);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, head + "DepositFailList", DepositFailList);
        ViSerializer<HTTPDepositProperty>.Append<long>(OS, head + "DepositHistoryList", DepositHistoryList);
    }
}

/// <summary>
/// Http 중계기 수신 속성
/// </summary>
public class HttpRecordReceiveProperty : ViReceiveProperty
{
	public static readonly int INDEX_PROPERTY_COUNT = 0;
	/// <summary>
	/// These receive fields are private, so outside code can reach them only through the base-class
	/// calls made below.
	/// </summary>
	private ViReceiveDataUInt64 DataVersion = new ViReceiveDataUInt64();
	private ViReceiveDataInt64 StartTime1970 = new ViReceiveDataInt64();
	private ViReceiveDataInt64 AccumulateDepositMoney = new ViReceiveDataInt64();
	private ViReceiveDataInt64 AccumulateDepositCount = new ViReceiveDataInt64();
	private ViReceiveDataInt64 AccumulateDepositSuccMoney = new ViReceiveDataInt64();
	private ViReceiveDataInt64 AccumulateDepositSuccCount = new ViReceiveDataInt64();
	private ViReceiveDataInt64 DepositOrderNo = new ViReceiveDataInt64();
	private ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty> DepositList = new ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty>();
	private ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty> DepositExecList = new ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty>();
	private ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty> DepositFailList = new ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty>();
	private ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty> DepositHistoryList = new ViReceiveDataDictionary<long, ReceiveDataHTTPDepositProperty, HTTPDepositProperty>();

	/// <summary>
	/// SIZE is declared further down, but C# runs static initializers before the first instance is
	/// built. ReservePropertySize therefore sees 11 here, not 0.
	/// </summary>
	public HttpRecordReceiveProperty()
	{
		ReservePropertySize(SIZE);
		// All eleven fields register with the value 1, while the PVP and party classes below
		// register theirs with 4.
		DataVersion.RegisterTo(1, this);
		StartTime1970.RegisterTo(1, this);
		AccumulateDepositMoney.RegisterTo(1, this);
		AccumulateDepositCount.RegisterTo(1, this);
		AccumulateDepositSuccMoney.RegisterTo(1, this);
		AccumulateDepositSuccCount.RegisterTo(1, this);
		DepositOrderNo.RegisterTo(1, this);
		DepositList.RegisterTo(1, this);
		DepositExecList.RegisterTo(1, this);
		DepositFailList.RegisterTo(1, this);
		DepositHistoryList.RegisterTo(1, this);
		// INDEX_PROPERTY_COUNT is 0, so this class reserves no index-property slots.
		ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
	}

	public static readonly int SIZE = 11;

	/// <summary>
	/// Reads a ushort index from the stream first, then hands that index, the channel and the rest
	/// of the stream to the base class's OnUpdate.
	/// </summary>
	public override void OnPropertyUpdate(byte channel, ViIStream IS, ViEntity entity)
	{
		ushort index;
		IS.Read(out index);
		OnUpdate(index, channel, IS, entity);
	}

	/// <summary>
	/// Calls the base class first, then starts each field with the same mask, stream and entity, in
	/// the order the constructor registered them.
	/// </summary>
	public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		base.StartProperty(channelMask, IS, entity);
		DataVersion.Start(channelMask, IS, entity);
		StartTime1970.Start(channelMask, IS, entity);
		AccumulateDepositMoney.Start(channelMask, IS, entity);
		AccumulateDepositCount.Start(channelMask, IS, entity);
		AccumulateDepositSuccMoney.Start(channelMask, IS, entity);
		AccumulateDepositSuccCount.Start(channelMask, IS, entity);
		DepositOrderNo.Start(channelMask, IS, entity);
		DepositList.Start(channelMask, IS, entity);
		DepositExecList.Start(channelMask, IS, entity);
		DepositFailList.Start(channelMask, IS, entity);
		DepositHistoryList.Start(channelMask, IS, entity);
	}

	/// <summary>
	/// Same pattern as StartProperty: the base class ends first, then each field in declaration
	/// order.
	/// </summary>
	public override void EndProperty(ViEntity entity)
	{
		base.EndProperty(entity);
		DataVersion.End(entity);
		StartTime1970.End(entity);
		AccumulateDepositMoney.End(entity);
		AccumulateDepositCount.End(entity);
		AccumulateDepositSuccMoney.End(entity);
		AccumulateDepositSuccCount.End(entity);
		DepositOrderNo.End(entity);
		DepositList.End(entity);
		DepositExecList.End(entity);
		DepositFailList.End(entity);
		DepositHistoryList.End(entity);
	}

	/// <summary>
	/// Resets the base class and then every registered field, so none keeps data from an earlier
	/// entity.
	/// </summary>
	public override void Clear()
	{
		base.Clear();
		DataVersion.Clear();
		StartTime1970.Clear();
		AccumulateDepositMoney.Clear();
		AccumulateDepositCount.Clear();
		AccumulateDepositSuccMoney.Clear();
		AccumulateDepositSuccCount.Clear();
		DepositOrderNo.Clear();
		DepositList.Clear();
		DepositExecList.Clear();
		DepositFailList.Clear();
		DepositHistoryList.Clear();
	}
}



public class PVPSpaceManagerProperty
{
    public static readonly int INDEX_PROPERTY_COUNT = 0;
    /// <summary>
    /// The only field, keyed by uint. Read, Write and Print each handle just this dictionary.
    /// </summary>
    public Dictionary<uint, PVPMatchProperty> PVPMatchList;

    public PVPSpaceManagerProperty()
    {
    }

    public static readonly int SIZE = 1;

    /// <summary>
    /// With one field there is no ordering concern, but the keyed overload with uint must match the
    /// one used in Write.
    /// </summary>
    public void Read(ViIStream IS)
    {
        ViSerializer<PVPMatchProperty>.Read<uint>(IS, out PVPMatchList);
    }

    public void Write(ViOStream OS)
    {
        ViSerializer<PVPMatchProperty>.Append<uint>(OS, PVPMatchList);
    }

    public void Print(string head, ViStringDictionaryStream OS)
    {
        ViSerializer<PVPMatchProperty>.Append<uint>(OS, head + "PVPMatchList", PVPMatchList);
    }
}

public class PVPSpaceManagerReceiveProperty : ViReceiveProperty
{
    public static readonly int INDEX_PROPERTY_COUNT = 0;
    /// <summary>
    /// Public, unlike the fields of HttpRecordReceiveProperty, so other code can read it directly.
    /// </summary>
    public ViReceiveDataDictionary<uint, ReceiveDataPVPMatchProperty, PVPMatchProperty> PVPMatchList = new ViReceiveDataDictionary<uint, ReceiveDataPVPMatchProperty, PVPMatchProperty>();

    public PVPSpaceManagerReceiveProperty()
    {
        ReservePropertySize(SIZE);
        // Registered with 4, the same value the party classes use.
        PVPMatchList.RegisterTo(4, this);
        ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
    }

    public static readonly int SIZE = 1;

    public override void OnPropertyUpdate(byte channel, ViIStream IS, ViEntity entity)
    {
        ushort index;
        IS.Read(out index);
        OnUpdate(index, channel, IS, entity);
    }

    public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        base.StartProperty(channelMask, IS, entity);
        PVPMatchList.Start(channelMask, IS, entity);
    }

    public override void EndProperty(ViEntity entity)
    {
        base.EndProperty(entity);
        PVPMatchList.End(entity);
    }

    public override void Clear()
    {
        base.Clear();
        PVPMatchList.Clear();
    }
}

/// <summary>
/// 파티 인터페이스 속성
/// </summary>
public class PartyInterfaceProperty
{
	public static readonly int INDEX_PROPERTY_COUNT = 0;
	/// <summary>
	/// Name, Leader and MaxMemberCount come first. The four member lists follow through the list
	/// overload of ViSerializer rather than the keyed one.
	/// </summary>
	public string Name;
	public PlayerIdentificationProperty Leader;
	public short MaxMemberCount;
	public List<PartyMemberProperty> RecommendList;
	public List<PartyMemberProperty> ApplyList;
	public List<PartyMemberProperty> InviteeList;
	public List<PartyMemberProperty> MemberList;

	public PartyInterfaceProperty()
	{
	}

	/// <summary>
	/// PartyMatchProperty computes its own SIZE by adding 3 to this value.
	/// </summary>
	public static readonly int SIZE = 9;

	/// <summary>
	/// Positional read in the same order as Write. PartyMatchProperty calls this first and then
	/// reads its own three fields, so the fields here always lead the stream.
	/// </summary>
	public void Read(ViIStream IS)
	{
		ViSerializer<string>.Read(IS, out Name);
		ViSerializer<PlayerIdentificationProperty>.Read(IS, out Leader);
		ViSerializer<short>.Read(IS, out MaxMemberCount);
		ViSerializer<PartyMemberProperty>.Read(IS, out RecommendList);
		ViSerializer<PartyMemberProperty>.Read(IS, out ApplyList);
		ViSerializer<PartyMemberProperty>.Read(IS, out InviteeList);
		ViSerializer<PartyMemberProperty>.Read(IS, out MemberList);
	}

	public void Write(ViOStream OS)
	{
		ViSerializer<string>.Append(OS, Name);
		ViSerializer<PlayerIdentificationProperty>.Append(OS, Leader);
		ViSerializer<short>.Append(OS, MaxMemberCount);
		ViSerializer<PartyMemberProperty>.Append(OS, RecommendList);
		ViSerializer<PartyMemberProperty>.Append(OS, ApplyList);
		ViSerializer<PartyMemberProperty>.Append(OS, InviteeList);
		ViSerializer<PartyMemberProperty>.Append(OS, MemberList);
	}

	public void Print(string head, ViStringDictionaryStream OS)
	{
		ViSerializer<string>.Append(OS, head + "Name", Name);
		ViSerializer<PlayerIdentificationProperty>.Append(OS, head + "Leader", Leader);
		ViSerializer<short>.Append(OS, head + "MaxMemberCount", MaxMemberCount);
		ViSerializer<PartyMemberProperty>.Append(OS, head + "RecommendList", RecommendList);
		ViSerializer<PartyMemberProperty>.Append(OS, head + "ApplyList", ApplyList);
		ViSerializer<PartyMemberProperty>.Append(OS, head + "InviteeList", InviteeList);
		ViSerializer<PartyMemberProperty>.Append(OS, head + "MemberList", MemberList);
	}
}

/// <summary>
/// 파티 인터페이스 수신 속성
/// </summary>
public class PartyInterfaceReceiveProperty : ViReceiveProperty
{
	public static readonly int INDEX_PROPERTY_COUNT = 0;
	public ViReceiveDataString Name = new ViReceiveDataString();
	/// <summary>
	/// A composite receive type for the leader rather than a primitive, mirroring
	/// PlayerIdentificationProperty in the plain class.
	/// </summary>
	public ReceiveDataPlayerIdentificationProperty Leader = new ReceiveDataPlayerIdentificationProperty();
	public ViReceiveDataInt16 MaxMemberCount = new ViReceiveDataInt16();
	public ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty> RecommendList = new ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty>();
	public ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty> ApplyList = new ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty>();
	public ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty> InviteeList = new ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty>();
	public ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty> MemberList = new ViReceiveDataArray<ReceiveDataPartyMemberProperty, PartyMemberProperty>();

	/// <summary>
	/// Registers every field with 4. PartyMatchReceiveProperty relies on this constructor running
	/// first, so these seven fields are registered before its three.
	/// </summary>
	public PartyInterfaceReceiveProperty()
	{
		ReservePropertySize(SIZE);
		Name.RegisterTo(4, this);
		Leader.RegisterTo(4, this);
		MaxMemberCount.RegisterTo(4, this);
		RecommendList.RegisterTo(4, this);
		ApplyList.RegisterTo(4, this);
		InviteeList.RegisterTo(4, this);
		MemberList.RegisterTo(4, this);
		ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
	}

	public static readonly int SIZE = 9;

	/// <summary>
	/// Same dispatch as the other receive classes: a ushort index is read from the stream before
	/// OnUpdate receives the remainder.
	/// </summary>
	public override void OnPropertyUpdate(byte channel, ViIStream IS, ViEntity entity)
	{
		ushort index;
		IS.Read(out index);
		OnUpdate(index, channel, IS, entity);
	}

	/// <summary>
	/// Base first, then the seven party fields. The derived matching class appends its own fields
	/// after this.
	/// </summary>
	public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		base.StartProperty(channelMask, IS, entity);
		Name.Start(channelMask, IS, entity);
		Leader.Start(channelMask, IS, entity);
		MaxMemberCount.Start(channelMask, IS, entity);
		RecommendList.Start(channelMask, IS, entity);
		ApplyList.Start(channelMask, IS, entity);
		InviteeList.Start(channelMask, IS, entity);
		MemberList.Start(channelMask, IS, entity);
	}

	public override void EndProperty(ViEntity entity)
	{
		base.EndProperty(entity);
		Name.End(entity);
		Leader.End(entity);
		MaxMemberCount.End(entity);
		RecommendList.End(entity);
		ApplyList.End(entity);
		InviteeList.End(entity);
		MemberList.End(entity);
	}

	public override void Clear()
	{
		base.Clear();
		Name.Clear();
		Leader.Clear();
		MaxMemberCount.Clear();
		RecommendList.Clear();
		ApplyList.Clear();
		InviteeList.Clear();
		MemberList.Clear();
	}
}

/// <summary>
/// 파티 속성 (매칭)
/// </summary>
public class PartyMatchProperty : PartyInterfaceProperty
{
	/// <summary>
	/// The three fields added for matching. They are serialized after all fields of
	/// PartyInterfaceProperty.
	/// </summary>
	public byte Matching;
	public uint SpaceType;
	public List<PartySpaceMatchProperty> MatchingList;

	public PartyMatchProperty()
	{
	}

	/// <summary>
	/// Evaluates to 9 + 3 = 12. The new keyword hides the base static rather than replacing it, so
	/// PartyInterfaceProperty.SIZE still reads 9.
	/// </summary>
	public static new readonly int SIZE = PartyInterfaceProperty.SIZE + 3;
	public static new readonly int INDEX_PROPERTY_COUNT = PartyInterfaceProperty.INDEX_PROPERTY_COUNT;

	/// <summary>
	/// Hides the base Read instead of overriding it, because the base methods are not virtual. A
	/// call through a PartyInterfaceProperty-typed reference runs only the base version and never
	/// reads these three fields.
	/// </summary>
	public new void Read(ViIStream IS)
	{
		// The base fields must come first so the stream layout matches Write, which also writes
		// the base part before the three extra values.
		base.Read(IS);
		ViSerializer<byte>.Read(IS, out Matching);
		ViSerializer<uint>.Read(IS, out SpaceType);
		ViSerializer<PartySpaceMatchProperty>.Read(IS, out MatchingList);
	}

	/// <summary>
	/// Writes the base part, then Matching, SpaceType and MatchingList, in the order Read consumes
	/// them.
	/// </summary>
	public new void Write(ViOStream OS)
	{
		base.Write(OS);
		ViSerializer<byte>.Append(OS, Matching);
		ViSerializer<uint>.Append(OS, SpaceType);
		ViSerializer<PartySpaceMatchProperty>.Append(OS, MatchingList);
	}

	/// <summary>
	/// Uses the same head prefix for the inherited and the added keys, so both sets sit side by
	/// side under one prefix.
	/// </summary>
	public new void Print(string head, ViStringDictionaryStream OS)
	{
		base.Print(head, OS);
		ViSerializer<byte>.Append(OS, head + "Matching", Matching);
		ViSerializer<uint>.Append(OS, head + "SpaceType", SpaceType);
		ViSerializer<PartySpaceMatchProperty>.Append(OS, head + "MatchingList", MatchingList);
	}
}

/// <summary>
/// 파티 수신 속성 (매칭)
/// </summary>
public class PartyMatchReceiveProperty : PartyInterfaceReceiveProperty
{
	public ViReceiveDataUInt8 Matching = new ViReceiveDataUInt8();
	public ViReceiveDataUInt32 SpaceType = new ViReceiveDataUInt32();
	public ViReceiveDataArray<ReceiveDataPartySpaceMatchProperty, PartySpaceMatchProperty> MatchingList = new ViReceiveDataArray<ReceiveDataPartySpaceMatchProperty, PartySpaceMatchProperty>();

	/// <summary>
	/// By the time this body runs, the base constructor has already reserved its own SIZE and
	/// registered its seven fields. Here SIZE resolves to this class's hiding static, 12, and the
	/// three new fields register after the inherited ones.
	/// </summary>
	public PartyMatchReceiveProperty()
	{
		ReservePropertySize(SIZE);
		Matching.RegisterTo(4, this);
		SpaceType.RegisterTo(4, this);
		MatchingList.RegisterTo(4, this);
		ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
	}

	/// <summary>
	/// Again 9 + 3 = 12, taken from the base receive class. It stays equal to
	/// PartyMatchProperty.SIZE.
	/// </summary>
	public static new readonly int SIZE = PartyInterfaceReceiveProperty.SIZE + 3;
	public static new readonly int INDEX_PROPERTY_COUNT = PartyInterfaceReceiveProperty.INDEX_PROPERTY_COUNT;

	/// <summary>
	/// Same index-then-OnUpdate dispatch as the base class. Registration covers both the inherited
	/// and the new fields.
	/// </summary>
	public override void OnPropertyUpdate(byte channel, ViIStream IS, ViEntity entity)
	{
		ushort index;
		IS.Read(out index);
		OnUpdate(index, channel, IS, entity);
	}

	/// <summary>
	/// The base call starts the seven party fields before these three, preserving registration
	/// order.
	/// </summary>
	public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		base.StartProperty(channelMask, IS, entity);
		Matching.Start(channelMask, IS, entity);
		SpaceType.Start(channelMask, IS, entity);
		MatchingList.Start(channelMask, IS, entity);
	}

	/// <summary>
	/// Ends the inherited fields through the base call, then the three matching fields.
	/// </summary>
	public override void EndProperty(ViEntity entity)
	{
		base.EndProperty(entity);
		Matching.End(entity);
		SpaceType.End(entity);
		MatchingList.End(entity);
	}

	/// <summary>
	/// The base Clear resets the party fields first, then the three matching fields are reset.
	/// </summary>
	public override void Clear()
	{
		base.Clear();
		Matching.Clear();
		SpaceType.Clear();
		MatchingList.Clear();
	}
}
