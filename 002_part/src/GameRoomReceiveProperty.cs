/// <summary>
/// Receives the ten game-room fields, using one receive-data object per field and an array wrapper
/// for the match-ready list. The constructor registers each field with the base class. Updates are
/// routed by an index read from the stream. Start, End and Clear each call the base class first and
/// then every field in declaration order.
/// </summary>
public class GameRoomReceiveProperty : ViReceiveProperty
{
	public ViReceiveDataUInt64 GameID = new ViReceiveDataUInt64();
	public ViReceiveDataUInt32 SpaceID = new ViReceiveDataUInt32();
	public ViReceiveDataUInt16 SpaceLevel = new ViReceiveDataUInt16();
	public ViReceiveDataUInt16 MatchFactionCount = new ViReceiveDataUInt16();
	public ViReceiveDataUInt16 MatchMemberCount = new ViReceiveDataUInt16();
	public ViReceiveDataString GameIP = new ViReceiveDataString();
	public ViReceiveDataUInt16 GameTCPPort = new ViReceiveDataUInt16();
	public ViReceiveDataUInt16 GameUDPPort = new ViReceiveDataUInt16();
	public ViReceiveDataString GameUDPPassword = new ViReceiveDataString();
	/// <summary>
	/// The array takes both ReceiveDataSpaceMatchReadyProperty and SpaceMatchReadyProperty as type
	/// arguments.
	/// </summary>
	public ViReceiveDataArray<ReceiveDataSpaceMatchReadyProperty , SpaceMatchReadyProperty> MatchReadyList = new ViReceiveDataArray<ReceiveDataSpaceMatchReadyProperty , SpaceMatchReadyProperty>();

/// <summary>
/// SIZE, which is 10, is reserved before the ten fields are registered.
/// </summary>
public GameRoomReceiveProperty() { ReservePropertySize( SIZE );
	// Every field here is registered with the same first argument, 4.
	GameID.RegisterTo( 4 , this );
	SpaceID.RegisterTo( 4 , this );
	SpaceLevel.RegisterTo( 4 , this );
	MatchFactionCount.RegisterTo( 4 , this );
	MatchMemberCount.RegisterTo( 4 , this );
	GameIP.RegisterTo( 4 , this );
	GameTCPPort.RegisterTo( 4 , this );
	GameUDPPort.RegisterTo( 4 , this );
	GameUDPPassword.RegisterTo( 4 , this );
	MatchReadyList.RegisterTo( 4 , this );
	ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
	}
	public static readonly int INDEX_PROPERTY_COUNT = 0;
	public static readonly int SIZE = 10;

	public override void OnPropertyUpdate( byte channel , ViIStream IS , ViEntity entity )
	{
		ushort valueIdx;
		// The index comes off the stream before OnUpdate, which is handed the stream positioned at
		// the value data.
		IS.Read(out valueIdx);

		OnUpdate(valueIdx, channel, IS, entity);
	}

	public override void StartProperty( ushort channelMask , ViIStream IS , ViEntity entity )
	{
		// The base class starts first, then each field in declared order on the same stream, so
		// this order must follow the field order.
		base.StartProperty( channelMask , IS , entity );
		GameID.Start( channelMask , IS , entity );
		SpaceID.Start( channelMask , IS , entity );
		SpaceLevel.Start( channelMask , IS , entity );
		MatchFactionCount.Start( channelMask , IS , entity );
		MatchMemberCount.Start( channelMask , IS , entity );
		GameIP.Start( channelMask , IS , entity );
		GameTCPPort.Start( channelMask , IS , entity );
		GameUDPPort.Start( channelMask , IS , entity );
		GameUDPPassword.Start( channelMask , IS , entity );
		MatchReadyList.Start( channelMask , IS , entity );
	}

	public override void EndProperty( ViEntity entity )
	{
		// End follows the same order as Start.
		base.EndProperty( entity );
		GameID.End( entity );
		SpaceID.End( entity );
		SpaceLevel.End( entity );
		MatchFactionCount.End( entity );
		MatchMemberCount.End( entity );
		GameIP.End( entity );
		GameTCPPort.End( entity );
		GameUDPPort.End( entity );
		GameUDPPassword.End( entity );
		MatchReadyList.End( entity );
	}

	public override void Clear()
	{
		base.Clear();
		GameID.Clear();
		SpaceID.Clear();
		SpaceLevel.Clear();
		MatchFactionCount.Clear();
		MatchMemberCount.Clear();
		GameIP.Clear();
		GameTCPPort.Clear();
		GameUDPPort.Clear();
		GameUDPPassword.Clear();
		MatchReadyList.Clear();
	}
}
