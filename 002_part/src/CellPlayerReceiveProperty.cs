/// <summary>
/// Keeps the received values of a player's four fields (ID, index, name and a private Password) in
/// sync with the base ViReceiveProperty. The constructor registers each field with the base class.
/// OnPropertyUpdate then routes each update by an index read from the stream. StartProperty,
/// EndProperty and Clear each call the base class first and then the fields in declaration order.
/// </summary>
public class CellPlayerReceiveProperty : ViReceiveProperty
{
	public ViReceiveDataUInt64 PlayerID = new ViReceiveDataUInt64();
	public ViReceiveDataUInt16 PlayerIdx = new ViReceiveDataUInt16();
	public ViReceiveDataString PlayerName = new ViReceiveDataString();
	private ViReceiveDataString Password = new ViReceiveDataString();

/// <summary>
/// SIZE is reserved before any RegisterTo call, and its value of 4 matches the four fields
/// registered below.
/// </summary>
public CellPlayerReceiveProperty() { ReservePropertySize( SIZE );
	PlayerID.RegisterTo( 2 , this );
	PlayerIdx.RegisterTo( 2 , this );
	PlayerName.RegisterTo( 2 , this );
	// Password is registered with 0 where the other three fields use 2.
	Password.RegisterTo( 0 , this );
	ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
	}
	public static readonly int INDEX_PROPERTY_COUNT = 0;
	public static readonly int SIZE = 4;

	public override void OnPropertyUpdate( byte channel , ViIStream IS , ViEntity entity )
	{
		ushort valueIdx;
		// The ushort index is taken off the stream here, so OnUpdate receives the stream
		// positioned at the data that follows it.
		IS.Read(out valueIdx);

		OnUpdate(valueIdx, channel, IS, entity);
	}

	public override void StartProperty( ushort channelMask , ViIStream IS , ViEntity entity )
	{
		base.StartProperty( channelMask , IS , entity );
		// The fields start in their declared order on one shared stream.
		PlayerID.Start( channelMask , IS , entity );
		PlayerIdx.Start( channelMask , IS , entity );
		PlayerName.Start( channelMask , IS , entity );
		Password.Start( channelMask , IS , entity );
	}

	public override void EndProperty( ViEntity entity )
	{
		base.EndProperty( entity );
		PlayerID.End( entity );
		PlayerIdx.End( entity );
		PlayerName.End( entity );
		Password.End( entity );
	}

	public override void Clear()
	{
		base.Clear();
		PlayerID.Clear();
		PlayerIdx.Clear();
		PlayerName.Clear();
		Password.Clear();
	}
}
