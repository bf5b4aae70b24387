/// <summary>
/// Receive-side record for one member of a space: a nested identification node, three unsigned
/// 64-bit IDs, client state and load progress, level and fight power. Start hands the same stream
/// and entity to the nine children in declaration order and parents each one after it starts. End,
/// Clear and RegisterTo follow the same order, with the base call last in End and Clear. The
/// implicit operator copies all nine fields into a new SpaceMemberProperty.
/// </summary>
public class ReceiveDataSpaceMemberProperty:ViReceiveDataNode
{
	public ReceiveDataPlayerIdentificationProperty	Identification=new ReceiveDataPlayerIdentificationProperty();
	public ViReceiveDataUInt64	                   	CellPlayerID=new ViReceiveDataUInt64();
	public ViReceiveDataUInt64	                   	PartyID=new ViReceiveDataUInt64();
	public ViReceiveDataUInt64	                   	HeroID=new ViReceiveDataUInt64();
	public ViReceiveDataUInt8	                   	ClientState=new ViReceiveDataUInt8();
	/// <summary>
	/// LoadProgress100 is a signed 8-bit node, so unlike the unsigned byte fields around it, its
	/// range is -128 to 127.
	/// </summary>
	public ViReceiveDataInt8	                   	LoadProgress100=new ViReceiveDataInt8();
	public ViReceiveDataUInt8	                   	ClientSpaceCompleted=new ViReceiveDataUInt8();
	/// <summary>
	/// Level here is a signed 16-bit node (-32768 to 32767), wider than the unsigned 8-bit Level in
	/// the game result member record.
	/// </summary>
	public ViReceiveDataInt16	                   	Level=new ViReceiveDataInt16();
	public ViReceiveDataInt32	                   	FightPower=new ViReceiveDataInt32();
	/// <summary>
	/// Counting the eight scalar fields once each leaves 3 of the 11 for Identification.
	/// </summary>
	public static readonly int SIZE=11;
	public override int GetSize()
	{
	return	SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		// Identification starts before all eight scalar fields, keeping declaration order.
		Identification.Start(channel,IS,entity);
		Identification.Parent=this;
		CellPlayerID.Start(channel,IS,entity);
		CellPlayerID.Parent=this;
		PartyID.Start(channel,IS,entity);
		PartyID.Parent=this;
		HeroID.Start(channel,IS,entity);
		HeroID.Parent=this;
		ClientState.Start(channel,IS,entity);
		ClientState.Parent=this;
		LoadProgress100.Start(channel,IS,entity);
		LoadProgress100.Parent=this;
		ClientSpaceCompleted.Start(channel,IS,entity);
		ClientSpaceCompleted.Parent=this;
		Level.Start(channel,IS,entity);
		Level.Parent=this;
		FightPower.Start(channel,IS,entity);
		FightPower.Parent=this;
	}
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		Identification.Start(channelMask,IS,entity);
		Identification.Parent=this;
		CellPlayerID.Start(channelMask,IS,entity);
		CellPlayerID.Parent=this;
		PartyID.Start(channelMask,IS,entity);
		PartyID.Parent=this;
		HeroID.Start(channelMask,IS,entity);
		HeroID.Parent=this;
		ClientState.Start(channelMask,IS,entity);
		ClientState.Parent=this;
		LoadProgress100.Start(channelMask,IS,entity);
		LoadProgress100.Parent=this;
		ClientSpaceCompleted.Start(channelMask,IS,entity);
		ClientSpaceCompleted.Parent=this;
		Level.Start(channelMask,IS,entity);
		Level.Parent=this;
		FightPower.Start(channelMask,IS,entity);
		FightPower.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		Identification.End(entity);
		CellPlayerID.End(entity);
		PartyID.End(entity);
		HeroID.End(entity);
		ClientState.End(entity);
		LoadProgress100.End(entity);
		ClientSpaceCompleted.End(entity);
		Level.End(entity);
		FightPower.End(entity);
	// The base End runs after all nine children.
	base.End(entity);
	}
	public override void Clear()
	{
		Identification.Clear();
		CellPlayerID.Clear();
		PartyID.Clear();
		HeroID.Clear();
		ClientState.Clear();
		LoadProgress100.Clear();
		ClientSpaceCompleted.Clear();
		Level.Clear();
		FightPower.Clear();
	base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		Identification.RegisterTo(channelMask,property);
		CellPlayerID.RegisterTo(channelMask,property);
		PartyID.RegisterTo(channelMask,property);
		HeroID.RegisterTo(channelMask,property);
		ClientState.RegisterTo(channelMask,property);
		LoadProgress100.RegisterTo(channelMask,property);
		ClientSpaceCompleted.RegisterTo(channelMask,property);
		Level.RegisterTo(channelMask,property);
		FightPower.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		// Registers all nine children, Identification included, with this node under the
		// MAX_UINT16 mask.
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public static implicit operator SpaceMemberProperty(ReceiveDataSpaceMemberProperty data)
	{
		// Each assignment, Identification's included, depends on a conversion from the
		// receive-side type.
		return new SpaceMemberProperty()
		{
			Identification = data.Identification,
			CellPlayerID = data.CellPlayerID,
			PartyID = data.PartyID,
			HeroID = data.HeroID,
			ClientState = data.ClientState,
			LoadProgress100 = data.LoadProgress100,
			ClientSpaceCompleted = data.ClientSpaceCompleted,
			Level = data.Level,
			FightPower = data.FightPower,
		};
	}
};
