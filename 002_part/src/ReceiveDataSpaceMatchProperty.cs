/// <summary>
/// Holds one received match entry: a nested Identification node, then PartyID, Level and
/// FightPower. Start runs them in that order on the shared stream and sets this node as each one's
/// Parent. End and Clear handle them before the base node, and RegisterTo passes one property to
/// every child, including the fields inside Identification. An implicit conversion yields a
/// SpaceMatchProperty.
/// </summary>
public class ReceiveDataSpaceMatchProperty : ViReceiveDataNode
{
	public ReceiveDataPlayerIdentificationProperty Identification = new ReceiveDataPlayerIdentificationProperty();
	public ViReceiveDataUInt64 PartyID = new ViReceiveDataUInt64();
	public ViReceiveDataInt16 Level = new ViReceiveDataInt16();
	public ViReceiveDataInt32 FightPower = new ViReceiveDataInt32();

	/// <summary>
	/// The three leaf fields plus the nested Identification node make 6, so this number depends on
	/// Identification's layout.
	/// </summary>
	public static readonly int SIZE = 6;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		// Identification starts before the three leaf fields on the same stream.
		Identification.Start(channel, IS, entity); Identification.Parent = this;
		PartyID.Start(channel, IS, entity); PartyID.Parent = this;
		Level.Start(channel, IS, entity); Level.Parent = this;
		FightPower.Start(channel, IS, entity); FightPower.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		Identification.Start(channelMask, IS, entity); Identification.Parent = this;
		PartyID.Start(channelMask, IS, entity); PartyID.Parent = this;
		Level.Start(channelMask, IS, entity); Level.Parent = this;
		FightPower.Start(channelMask, IS, entity); FightPower.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		Identification.End(entity);
		PartyID.End(entity);
		Level.End(entity);
		FightPower.End(entity);
		// The base node is ended only after all four children.
		base.End(entity);
	}

	public override void Clear()
	{
		Identification.Clear();
		PartyID.Clear();
		Level.Clear();
		FightPower.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Identification.RegisterTo(channelMask, property);
		PartyID.RegisterTo(channelMask, property);
		Level.RegisterTo(channelMask, property);
		FightPower.RegisterTo(channelMask, property);
	}

	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	/// <summary>
	/// Builds a new SpaceMatchProperty on each conversion from the four received fields.
	/// </summary>
	public static implicit operator SpaceMatchProperty(ReceiveDataSpaceMatchProperty data)
	{
		return new SpaceMatchProperty
		{
			Identification = data.Identification,
			PartyID = data.PartyID,
			Level = data.Level,
			FightPower = data.FightPower,
		};
	}

}
