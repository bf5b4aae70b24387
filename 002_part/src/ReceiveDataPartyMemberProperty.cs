/// <summary>
/// Holds a received party member: a nested Identification node followed by Ready, AutoReady, Icon
/// and Level. Every lifecycle call visits the children in that order. Start sets each Parent to
/// this node after starting it on the shared stream. End and Clear touch the base node only after
/// the children, and RegisterTo forwards one property to all five, with Identification passing it
/// further down. An implicit conversion yields a PartyMemberProperty.
/// </summary>
public class ReceiveDataPartyMemberProperty : ViReceiveDataNode
{
	public ReceiveDataPlayerIdentificationProperty Identification = new ReceiveDataPlayerIdentificationProperty();
	public ViReceiveDataUInt8 Ready = new ViReceiveDataUInt8();
	public ViReceiveDataUInt8 AutoReady = new ViReceiveDataUInt8();
	public ViReceiveDataUInt32 Icon = new ViReceiveDataUInt32();
	public ViReceiveDataInt16 Level = new ViReceiveDataInt16();

	/// <summary>
	/// The four leaf fields plus the nested Identification node make 7, so this number depends on
	/// Identification's layout.
	/// </summary>
	public static readonly int SIZE = 7;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		// Identification starts first, ahead of Ready, AutoReady, Icon and Level, on the same
		// stream.
		Identification.Start(channel, IS, entity); Identification.Parent = this;
		Ready.Start(channel, IS, entity); Ready.Parent = this;
		AutoReady.Start(channel, IS, entity); AutoReady.Parent = this;
		Icon.Start(channel, IS, entity); Icon.Parent = this;
		Level.Start(channel, IS, entity); Level.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		Identification.Start(channelMask, IS, entity); Identification.Parent = this;
		Ready.Start(channelMask, IS, entity); Ready.Parent = this;
		AutoReady.Start(channelMask, IS, entity); AutoReady.Parent = this;
		Icon.Start(channelMask, IS, entity); Icon.Parent = this;
		Level.Start(channelMask, IS, entity); Level.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		Identification.End(entity);
		Ready.End(entity);
		AutoReady.End(entity);
		Icon.End(entity);
		Level.End(entity);
		// The base node is ended only after all five children.
		base.End(entity);
	}

	public override void Clear()
	{
		Identification.Clear();
		Ready.Clear();
		AutoReady.Clear();
		Icon.Clear();
		Level.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Identification.RegisterTo(channelMask, property);
		Ready.RegisterTo(channelMask, property);
		AutoReady.RegisterTo(channelMask, property);
		Icon.RegisterTo(channelMask, property);
		Level.RegisterTo(channelMask, property);
	}

	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	/// <summary>
	/// Builds a new PartyMemberProperty on each conversion from the five received fields.
	/// </summary>
	public static implicit operator PartyMemberProperty(ReceiveDataPartyMemberProperty data)
	{
		return new PartyMemberProperty
		{
			Identification = data.Identification,
			Ready = data.Ready,
			AutoReady = data.AutoReady,
			Icon = data.Icon,
			Level = data.Level,
		};
	}

}
