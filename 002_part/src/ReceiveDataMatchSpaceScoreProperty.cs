/// <summary>
/// Pairs a received Space value with an AverageScore and drives both as one node. Start runs them
/// in that order on the shared stream and sets each Parent, End and Clear handle them before the
/// base node, and RegisterTo passes one property to both. The implicit conversion builds a
/// MatchSpaceScoreProperty from them.
/// </summary>
public class ReceiveDataMatchSpaceScoreProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt32 Space = new ViReceiveDataUInt32();
	public ViReceiveDataInt32 AverageScore = new ViReceiveDataInt32();

	/// <summary>
	/// Counts one per leaf field, so Space and AverageScore give 2.
	/// </summary>
	public static readonly int SIZE = 2;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Space.Start(channel, IS, entity); Space.Parent = this;
		AverageScore.Start(channel, IS, entity); AverageScore.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		Space.Start(channelMask, IS, entity); Space.Parent = this;
		AverageScore.Start(channelMask, IS, entity); AverageScore.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		Space.End(entity);
		AverageScore.End(entity);
		base.End(entity);
	}

	public override void Clear()
	{
		Space.Clear();
		AverageScore.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Space.RegisterTo(channelMask, property);
		AverageScore.RegisterTo(channelMask, property);
	}

	/// <summary>
	/// Registers both fields against this node itself.
	/// </summary>
	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	public static implicit operator MatchSpaceScoreProperty(ReceiveDataMatchSpaceScoreProperty data)
	{
		return new MatchSpaceScoreProperty
		{
			Space = data.Space,
			AverageScore = data.AverageScore,
		};
	}

}
