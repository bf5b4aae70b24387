/// <summary>
/// A receive property with no fields, so both counts are 0. Each override only calls the base
/// class, and OnPropertyUpdate still reads the ushort index before passing on.
/// </summary>
public class GlobalReceiveProperty : ViReceiveProperty
{

public GlobalReceiveProperty() { ReservePropertySize( SIZE );
	ReserveIdxPropertySize(INDEX_PROPERTY_COUNT);
	}
	public static readonly int INDEX_PROPERTY_COUNT = 0;
	public static readonly int SIZE = 0;

	public override void OnPropertyUpdate( byte channel , ViIStream IS , ViEntity entity )
	{
		ushort valueIdx;
		// The index is consumed first, and OnUpdate continues from the data that follows it.
		IS.Read(out valueIdx);

		OnUpdate(valueIdx, channel, IS, entity);
	}

	public override void StartProperty( ushort channelMask , ViIStream IS , ViEntity entity )
	{
		base.StartProperty( channelMask , IS , entity );
	}

	public override void EndProperty( ViEntity entity )
	{
		base.EndProperty( entity );
	}

	public override void Clear()
	{
		base.Clear();
	}
}
