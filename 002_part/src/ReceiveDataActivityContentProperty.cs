/// <summary>
/// Holds one received activity content entry made of three leaf values, State, Value and ValueSup,
/// and passes Start, End, Clear and RegisterTo to them in that order. Start sets each child's
/// Parent to this node after starting it, and End and Clear handle the children before the base
/// node.
/// </summary>
public class ReceiveDataActivityContentProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt8 State = new ViReceiveDataUInt8();
	public ViReceiveDataInt32 Value = new ViReceiveDataInt32();
	public ViReceiveDataInt32 ValueSup = new ViReceiveDataInt32();

	/// <summary>
	/// Counts one per leaf field, so three fields give 3; the eight-entry content array relies on
	/// this value for its SIZE of 24.
	/// </summary>
	public static readonly int SIZE = 3;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		State.Start(channel, IS, entity); State.Parent = this;
		Value.Start(channel, IS, entity); Value.Parent = this;
		ValueSup.Start(channel, IS, entity); ValueSup.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		State.Start(channelMask, IS, entity); State.Parent = this;
		Value.Start(channelMask, IS, entity); Value.Parent = this;
		ValueSup.Start(channelMask, IS, entity); ValueSup.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		State.End(entity);
		Value.End(entity);
		ValueSup.End(entity);
		base.End(entity);
	}

	public override void Clear()
	{
		State.Clear();
		Value.Clear();
		ValueSup.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		State.RegisterTo(channelMask, property);
		Value.RegisterTo(channelMask, property);
		ValueSup.RegisterTo(channelMask, property);
	}

	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	/// <summary>
	/// Returns a new ActivityContentProperty on every conversion, filled from the three received
	/// fields.
	/// </summary>
	public static implicit operator ActivityContentProperty(ReceiveDataActivityContentProperty data)
	{
		return new ActivityContentProperty
		{
			State = data.State,
			Value = data.Value,
			ValueSup = data.ValueSup,
		};
	}

}
