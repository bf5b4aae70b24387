/// <summary>
/// Describes a received activity as a State byte, start and end times, and an eight-entry content
/// array, all driven as one node. Start runs the four children in declaration order on the shared
/// stream and sets each Parent to this node. End and Clear work through the children before the
/// base. RegisterTo hands the given property down, including into every content entry, and the
/// implicit conversion produces an ActivityProperty from the received fields.
/// </summary>
public class ReceiveDataActivityProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
	public ViReceiveDataInt64 StartTime = new ViReceiveDataInt64();
	public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();
	public ReceiveDataActivityContentArrayProperty ContentValues = new ReceiveDataActivityContentArrayProperty();

	/// <summary>
	/// The three leaf fields count 1 each and ContentValues adds its SIZE of 24: 1 + 1 + 1 + 24 =
	/// 27.
	/// </summary>
	public static readonly int SIZE = 27;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		State.Start(channel, IS, entity); State.Parent = this;
		StartTime.Start(channel, IS, entity); StartTime.Parent = this;
		EndTime.Start(channel, IS, entity); EndTime.Parent = this;
		// ContentValues starts last, after both times, and in turn starts its own eight entries in
		// index order.
		ContentValues.Start(channel, IS, entity); ContentValues.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		State.Start(channelMask, IS, entity); State.Parent = this;
		StartTime.Start(channelMask, IS, entity); StartTime.Parent = this;
		EndTime.Start(channelMask, IS, entity); EndTime.Parent = this;
		ContentValues.Start(channelMask, IS, entity); ContentValues.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		State.End(entity);
		StartTime.End(entity);
		EndTime.End(entity);
		ContentValues.End(entity);
		base.End(entity);
	}

	public override void Clear()
	{
		State.Clear();
		StartTime.Clear();
		EndTime.Clear();
		ContentValues.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		State.RegisterTo(channelMask, property);
		StartTime.RegisterTo(channelMask, property);
		EndTime.RegisterTo(channelMask, property);
		ContentValues.RegisterTo(channelMask, property);
	}

	/// <summary>
	/// Registers every child against this node, reaching down into each of the eight content
	/// entries.
	/// </summary>
	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	public static implicit operator ActivityProperty(ReceiveDataActivityProperty data)
	{
		return new ActivityProperty
		{
			State = data.State,
			StartTime = data.StartTime,
			EndTime = data.EndTime,
			ContentValues = data.ContentValues,
		};
	}

}
