/// <summary>
/// Holds one received ready-check entry: a nested Identification node, then Icon, Ready and State.
/// Every lifecycle call visits them in that order. Start sets each Parent to this node after
/// starting it on the shared stream, End and Clear reach the base last, and RegisterTo forwards one
/// property to all of them. The implicit conversion produces a SpaceMatchReadyProperty.
/// </summary>
public class ReceiveDataSpaceMatchReadyProperty : ViReceiveDataNode
{
	public ReceiveDataPlayerIdentificationProperty Identification = new ReceiveDataPlayerIdentificationProperty();
	public ViReceiveDataUInt32 Icon = new ViReceiveDataUInt32();
	public ViReceiveDataUInt8 Ready = new ViReceiveDataUInt8();
	public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();

	/// <summary>
	/// The three leaf fields plus the nested Identification node make 6, so this number depends on
	/// Identification's layout.
	/// </summary>
	public static readonly int SIZE = 6;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		// Identification starts first, then Icon, Ready and State, all on the same stream.
		Identification.Start(channel, IS, entity); Identification.Parent = this;
		Icon.Start(channel, IS, entity); Icon.Parent = this;
		Ready.Start(channel, IS, entity); Ready.Parent = this;
		State.Start(channel, IS, entity); State.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		Identification.Start(channelMask, IS, entity); Identification.Parent = this;
		Icon.Start(channelMask, IS, entity); Icon.Parent = this;
		Ready.Start(channelMask, IS, entity); Ready.Parent = this;
		State.Start(channelMask, IS, entity); State.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		Identification.End(entity);
		Icon.End(entity);
		Ready.End(entity);
		State.End(entity);
		base.End(entity);
	}

	public override void Clear()
	{
		Identification.Clear();
		Icon.Clear();
		Ready.Clear();
		State.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Identification.RegisterTo(channelMask, property);
		Icon.RegisterTo(channelMask, property);
		Ready.RegisterTo(channelMask, property);
		State.RegisterTo(channelMask, property);
	}

	/// <summary>
	/// Registers Identification's fields and the three leaves against this node itself.
	/// </summary>
	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	/// <summary>
	/// Each conversion creates a new SpaceMatchReadyProperty assigned from the four received
	/// fields.
	/// </summary>
	public static implicit operator SpaceMatchReadyProperty(ReceiveDataSpaceMatchReadyProperty data)
	{
		return new SpaceMatchReadyProperty
		{
			Identification = data.Identification,
			Icon = data.Icon,
			Ready = data.Ready,
			State = data.State,
		};
	}

}
