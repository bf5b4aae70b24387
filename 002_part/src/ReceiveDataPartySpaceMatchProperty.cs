/// <summary>
/// Bundles four received values, AverageScore, Space, StartTime and Progress, into one node. Start
/// runs them in that order on the shared stream and makes this node each one's Parent. End and
/// Clear finish them before the base node, and RegisterTo forwards one property to all four. The
/// implicit conversion produces a PartySpaceMatchProperty.
/// </summary>
public class ReceiveDataPartySpaceMatchProperty : ViReceiveDataNode
{
	public ViReceiveDataInt32 AverageScore = new ViReceiveDataInt32();
	public ViReceiveDataUInt32 Space = new ViReceiveDataUInt32();
	public ViReceiveDataInt64 StartTime = new ViReceiveDataInt64();
	public ViReceiveDataInt16 Progress = new ViReceiveDataInt16();

	/// <summary>
	/// Four leaf fields at one each give 4.
	/// </summary>
	public static readonly int SIZE = 4;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		// The order here, AverageScore first and Progress last, is the same order End, Clear and
		// RegisterTo use.
		AverageScore.Start(channel, IS, entity); AverageScore.Parent = this;
		Space.Start(channel, IS, entity); Space.Parent = this;
		StartTime.Start(channel, IS, entity); StartTime.Parent = this;
		Progress.Start(channel, IS, entity); Progress.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		AverageScore.Start(channelMask, IS, entity); AverageScore.Parent = this;
		Space.Start(channelMask, IS, entity); Space.Parent = this;
		StartTime.Start(channelMask, IS, entity); StartTime.Parent = this;
		Progress.Start(channelMask, IS, entity); Progress.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		AverageScore.End(entity);
		Space.End(entity);
		StartTime.End(entity);
		Progress.End(entity);
		base.End(entity);
	}

	public override void Clear()
	{
		AverageScore.Clear();
		Space.Clear();
		StartTime.Clear();
		Progress.Clear();
		// The base node is cleared only after all four fields.
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		AverageScore.RegisterTo(channelMask, property);
		Space.RegisterTo(channelMask, property);
		StartTime.RegisterTo(channelMask, property);
		Progress.RegisterTo(channelMask, property);
	}

	/// <summary>
	/// Registers all four fields against this node itself.
	/// </summary>
	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	public static implicit operator PartySpaceMatchProperty(ReceiveDataPartySpaceMatchProperty data)
	{
		return new PartySpaceMatchProperty
		{
			AverageScore = data.AverageScore,
			Space = data.Space,
			StartTime = data.StartTime,
			Progress = data.Progress,
		};
	}

}
