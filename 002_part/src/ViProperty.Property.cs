/*
 * Defines serializable property records for an account's deposits, a cell game and a cell player,
 * plus a receive-side mirror of the cell game record. Each plain record reads, writes and prints
 * its fields through ViSerializer in one fixed order. Data written by Write only comes back
 * correctly through Read if both keep that order. CellGameReceiveProperty holds one receive-data
 * object per CellGameProperty field and registers each to itself in its constructor. It then
 * forwards start, end and clear calls to all of them after its base class.
 */
using System.Collections.Generic;

public class AccountAssisstantProperty
{
	public static readonly int INDEX_PROPERTY_COUNT;
	public ulong DataVersion;
	public List<DepositProperty> DepositList;
	public AccountAssisstantProperty()
	{
	}
	/// <summary>
	/// SIZE matches the number of serialized fields: DataVersion and DepositList give 2.
	/// </summary>
	public static readonly int SIZE = 2;
	/// <summary>
	/// Reads fields in the same order Write appends them; DepositList is read as a list through the
	/// DepositProperty element serializer.
	/// </summary>
	public void Read(ViIStream IS)
	{
		ViSerializer<ulong>.Read(IS, out DataVersion);
		ViSerializer<DepositProperty>.Read(IS, out DepositList);
		return;
	}
	public void Write(ViOStream OS)
	{
		ViSerializer<ulong>.Append(OS, DataVersion);
		ViSerializer<DepositProperty>.Append(OS, DepositList);
		return;
	}
	/// <summary>
	/// head is prepended to each field name to form its key, so with head "acc." the keys become
	/// "acc.DataVersion" and "acc.DepositList", letting nested records share one dictionary stream.
	/// </summary>
	public void Print(string head, ViStringDictionaryStream OS)
	{
		ViSerializer<ulong>.Append(OS, head + "DataVersion", DataVersion);
		ViSerializer<DepositProperty>.Append(OS, head + "DepositList", DepositList);
		return;
	}
}
public class CellGameProperty
{
    public static readonly int INDEX_PROPERTY_COUNT;
    public ulong DataVersion;
    public uint ServerID;
    public ulong GameID;
    public uint SpaceID;
    public short SpaceLevel;
    public ushort MatchFactionCount;
    public ushort MatchMemberCount;
    public long StartTime;
    public long EndTime;
    public byte State;
    public List<SpaceMemberProperty> SpaceMemberList;
    public CellGameProperty()
    {
    }
    /// <summary>
    /// Eleven, one per field from DataVersion through SpaceMemberList; CellGameReceiveProperty
    /// declares the same count.
    /// </summary>
    public static readonly int SIZE = 11;
    /// <summary>
    /// This order, DataVersion first and SpaceMemberList last, is the stream layout, so adding or
    /// moving a field has to be done identically in Read and Write.
    /// </summary>
    public void Read(ViIStream IS)
    {
        ViSerializer<ulong>.Read(IS, out DataVersion);
        ViSerializer<uint>.Read(IS, out ServerID);
        ViSerializer<ulong>.Read(IS, out GameID);
        ViSerializer<uint>.Read(IS, out SpaceID);
        ViSerializer<short>.Read(IS, out SpaceLevel);
        ViSerializer<ushort>.Read(IS, out MatchFactionCount);
        ViSerializer<ushort>.Read(IS, out MatchMemberCount);
        ViSerializer<long>.Read(IS, out StartTime);
        ViSerializer<long>.Read(IS, out EndTime);
        ViSerializer<byte>.Read(IS, out State);
        ViSerializer<SpaceMemberProperty>.Read(IS, out SpaceMemberList);
        return;
    }
    public void Write(ViOStream OS)
    {
        ViSerializer<ulong>.Append(OS, DataVersion);
        ViSerializer<uint>.Append(OS, ServerID);
        ViSerializer<ulong>.Append(OS, GameID);
        ViSerializer<uint>.Append(OS, SpaceID);
        ViSerializer<short>.Append(OS, SpaceLevel);
        ViSerializer<ushort>.Append(OS, MatchFactionCount);
        ViSerializer<ushort>.Append(OS, MatchMemberCount);
        ViSerializer<long>.Append(OS, StartTime);
        ViSerializer<long>.Append(OS, EndTime);
        ViSerializer<byte>.Append(OS, State);
        ViSerializer<SpaceMemberProperty>.Append(OS, SpaceMemberList);
        return;
    }
    public void Print(string head, ViStringDictionaryStream OS)
    {
        ViSerializer<ulong>.Append(OS, head + "DataVersion", DataVersion);
        ViSerializer<uint>.Append(OS, head + "ServerID", ServerID);
        ViSerializer<ulong>.Append(OS, head + "GameID", GameID);
        ViSerializer<uint>.Append(OS, head + "SpaceID", SpaceID);
        ViSerializer<short>.Append(OS, head + "SpaceLevel", SpaceLevel);
        ViSerializer<ushort>.Append(OS, head + "MatchFactionCount", MatchFactionCount);
        ViSerializer<ushort>.Append(OS, head + "MatchMemberCount", MatchMemberCount);
        ViSerializer<long>.Append(OS, head + "StartTime", StartTime);
        ViSerializer<long>.Append(OS, head + "EndTime", EndTime);
        ViSerializer<byte>.Append(OS, head + "State", State);
        ViSerializer<SpaceMemberProperty>.Append(OS, head + "SpaceMemberList", SpaceMemberList);
        return;
    }
}
/// <summary>
/// Receive-side counterpart of CellGameProperty, with one receive-data member per field, declared
/// in the same order.
/// </summary>
public class CellGameReceiveProperty : ViReceiveProperty
{
    public static readonly int INDEX_PROPERTY_COUNT;
    /// <summary>
    /// DataVersion and ServerID are private, so unlike the other members they can't be reached from
    /// outside, yet they are still registered, started, ended and cleared like the rest.
    /// </summary>
    private ViReceiveDataUInt64 DataVersion = new ViReceiveDataUInt64();
    private ViReceiveDataUInt32 ServerID = new ViReceiveDataUInt32();
    public ViReceiveDataUInt64 GameID = new ViReceiveDataUInt64();
    public ViReceiveDataUInt32 SpaceID = new ViReceiveDataUInt32();
    public ViReceiveDataInt16 SpaceLevel = new ViReceiveDataInt16();
    public ViReceiveDataUInt16 MatchFactionCount = new ViReceiveDataUInt16();
    public ViReceiveDataUInt16 MatchMemberCount = new ViReceiveDataUInt16();
    public ViReceiveDataInt64 StartTime = new ViReceiveDataInt64();
    public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();
    public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
    public ViReceiveDataArray<ReceiveDataSpaceMemberProperty, SpaceMemberProperty> SpaceMemberList = new ViReceiveDataArray<ReceiveDataSpaceMemberProperty, SpaceMemberProperty>();
    public CellGameReceiveProperty()
    {
        // Reserves room for SIZE, 11, before the eleven RegisterTo calls run in declared order;
        // DataVersion and ServerID pass 1 as the first argument while all others pass 5.
        ReservePropertySize(SIZE);
        DataVersion.RegisterTo(1, this);
        ServerID.RegisterTo(1, this);
        GameID.RegisterTo(5, this);
        SpaceID.RegisterTo(5, this);
        SpaceLevel.RegisterTo(5, this);
        MatchFactionCount.RegisterTo(5, this);
        MatchMemberCount.RegisterTo(5, this);
        StartTime.RegisterTo(5, this);
        EndTime.RegisterTo(5, this);
        State.RegisterTo(5, this);
        SpaceMemberList.RegisterTo(5, this);
        // INDEX_PROPERTY_COUNT has no initializer and no static constructor sets it, so 0 is
        // passed here.
        ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
    }
    public static readonly int SIZE = 11;
    /// <summary>
    /// The leading ushort must be consumed first so that IS is positioned past it when OnUpdate
    /// runs; that value, the channel, the stream and the entity are all handed on.
    /// </summary>
    public override void OnPropertyUpdate(byte channel, ViIStream IS, ViEntity entity)
    {
        ushort a;
        IS.Read(out a);
        OnUpdate(a, channel, IS, entity);
    }
    public override void StartProperty(ushort channelMask, ViIStream IS, ViEntity entity)
    {
        // Base first, then every member in registration order, each given the same channelMask,
        // stream and entity in turn.
        base.StartProperty(channelMask, IS, entity);
        DataVersion.Start(channelMask, IS, entity);
        ServerID.Start(channelMask, IS, entity);
        GameID.Start(channelMask, IS, entity);
        SpaceID.Start(channelMask, IS, entity);
        SpaceLevel.Start(channelMask, IS, entity);
        MatchFactionCount.Start(channelMask, IS, entity);
        MatchMemberCount.Start(channelMask, IS, entity);
        StartTime.Start(channelMask, IS, entity);
        EndTime.Start(channelMask, IS, entity);
        State.Start(channelMask, IS, entity);
        SpaceMemberList.Start(channelMask, IS, entity);
        return;
    }
    public override void EndProperty(ViEntity entity)
    {
        // Mirrors StartProperty: base first, then every member in the same order.
        base.EndProperty(entity);
        DataVersion.End(entity);
        ServerID.End(entity);
        GameID.End(entity);
        SpaceID.End(entity);
        SpaceLevel.End(entity);
        MatchFactionCount.End(entity);
        MatchMemberCount.End(entity);
        StartTime.End(entity);
        EndTime.End(entity);
        State.End(entity);
        SpaceMemberList.End(entity);
        return;
    }
    public override void Clear()
    {
        // Resets base state, then each of the eleven members.
        base.Clear();
        DataVersion.Clear();
        ServerID.Clear();
        GameID.Clear();
        SpaceID.Clear();
        SpaceLevel.Clear();
        MatchFactionCount.Clear();
        MatchMemberCount.Clear();
        StartTime.Clear();
        EndTime.Clear();
        State.Clear();
        SpaceMemberList.Clear();
    }
}
public class CellPlayerProperty
{
    public static readonly int INDEX_PROPERTY_COUNT;
    public ulong PlayerID;
    public ushort PlayerIdx;
    public string PlayerName;
    public string Password;
    public CellPlayerProperty()
    {
    }
    /// <summary>
    /// Four fields: PlayerID, PlayerIdx, PlayerName and Password.
    /// </summary>
    public static readonly int SIZE = 4;
    public void Read(ViIStream IS)
    {
        ViSerializer<ulong>.Read(IS, out PlayerID);
        ViSerializer<ushort>.Read(IS, out PlayerIdx);
        ViSerializer<string>.Read(IS, out PlayerName);
        // Password follows PlayerName as a second plain string, matching the order in Write.
        ViSerializer<string>.Read(IS, out Password);
        return;
    }
    public void Write(ViOStream OS)
    {
        ViSerializer<ulong>.Append(OS, PlayerID);
        ViSerializer<ushort>.Append(OS, PlayerIdx);
        ViSerializer<string>.Append(OS, PlayerName);
        ViSerializer<string>.Append(OS, Password);
        return;
    }
    public void Print(string head, ViStringDictionaryStream OS)
    {
        ViSerializer<ulong>.Append(OS, head + "PlayerID", PlayerID);
        ViSerializer<ushort>.Append(OS, head + "PlayerIdx", PlayerIdx);
        ViSerializer<string>.Append(OS, head + "PlayerName", PlayerName);
        // Only a non-empty Password is masked: "abc" prints as "******", while null or "" passes
        // through unchanged, so the output shows whether a password is set without revealing it.
        ViSerializer<string>.Append(OS, head + "Password", string.IsNullOrEmpty(Password) ? Password : "******");
        return;
    }
}
