/// <summary>
/// Holds a received login activity: a Template value, start and end times, two day counters and a
/// seven-entry state list. Each lifecycle call walks those children in declaration order. Start
/// sets every child's Parent to this node after starting it on the shared stream, and End and Clear
/// reach the base node last. RegisterTo pushes one property down to every child, with the state
/// list passing it to each of its seven entries, and StartByArray uses this to register everything
/// against this node.
/// </summary>
public class ReceiveDataLoginActivityProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt32 Template = new ViReceiveDataUInt32();
	public ViReceiveDataInt64 StartTime = new ViReceiveDataInt64();
	public ViReceiveDataInt64 EndTime = new ViReceiveDataInt64();
	public ViReceiveDataInt16 LoginDayCount = new ViReceiveDataInt16();
	public ViReceiveDataInt16 AccumlateLoginDayCount = new ViReceiveDataInt16();
	public ReceiveDataLoginActivitysStateArrayProperty StateList = new ReceiveDataLoginActivitysStateArrayProperty();

	/// <summary>
	/// The five leaf fields count 1 each and StateList adds its SIZE of 7: 5 + 7 = 12.
	/// </summary>
	public static readonly int SIZE = 12;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Template.Start(channel, IS, entity); Template.Parent = this;
		StartTime.Start(channel, IS, entity); StartTime.Parent = this;
		EndTime.Start(channel, IS, entity); EndTime.Parent = this;
		LoginDayCount.Start(channel, IS, entity); LoginDayCount.Parent = this;
		AccumlateLoginDayCount.Start(channel, IS, entity); AccumlateLoginDayCount.Parent = this;
		// StateList starts after the two day counters and then starts its own seven entries in
		// index order.
		StateList.Start(channel, IS, entity); StateList.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		Template.Start(channelMask, IS, entity); Template.Parent = this;
		StartTime.Start(channelMask, IS, entity); StartTime.Parent = this;
		EndTime.Start(channelMask, IS, entity); EndTime.Parent = this;
		LoginDayCount.Start(channelMask, IS, entity); LoginDayCount.Parent = this;
		AccumlateLoginDayCount.Start(channelMask, IS, entity); AccumlateLoginDayCount.Parent = this;
		StateList.Start(channelMask, IS, entity); StateList.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		Template.End(entity);
		StartTime.End(entity);
		EndTime.End(entity);
		LoginDayCount.End(entity);
		AccumlateLoginDayCount.End(entity);
		StateList.End(entity);
		// The base node is ended only after StateList and every leaf field have ended.
		base.End(entity);
	}

	public override void Clear()
	{
		Template.Clear();
		StartTime.Clear();
		EndTime.Clear();
		LoginDayCount.Clear();
		AccumlateLoginDayCount.Clear();
		StateList.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Template.RegisterTo(channelMask, property);
		StartTime.RegisterTo(channelMask, property);
		EndTime.RegisterTo(channelMask, property);
		LoginDayCount.RegisterTo(channelMask, property);
		AccumlateLoginDayCount.RegisterTo(channelMask, property);
		StateList.RegisterTo(channelMask, property);
	}

	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	/// <summary>
	/// Builds a new LoginActivityProperty on each conversion, assigning all six fields from their
	/// received counterparts.
	/// </summary>
	public static implicit operator LoginActivityProperty(ReceiveDataLoginActivityProperty data)
	{
		return new LoginActivityProperty
		{
			Template = data.Template,
			StartTime = data.StartTime,
			EndTime = data.EndTime,
			LoginDayCount = data.LoginDayCount,
			AccumlateLoginDayCount = data.AccumlateLoginDayCount,
			StateList = data.StateList,
		};
	}

}
