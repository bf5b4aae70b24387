/// <summary>
/// Receive-side node for a goal, made of one signed 32-bit Value and a three-entry StateList;
/// lifecycle calls reach them in that order, and the implicit operator converts both into a plain
/// GoalProperty.
/// </summary>
public class ReceiveDataGoalProperty:ViReceiveDataNode
{
	public ViReceiveDataInt32	                  	Value=new ViReceiveDataInt32();
	public ReceiveDataGoalStateArrayProperty	StateList=new ReceiveDataGoalStateArrayProperty();
	/// <summary>
	/// 7 is Value counted once plus StateList's SIZE of 6.
	/// </summary>
	public static readonly int SIZE=7;
	public override int GetSize()
	{
	return	SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		Value.Start(channel,IS,entity);
		Value.Parent=this;
		StateList.Start(channel,IS,entity);
		StateList.Parent=this;
	}
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		Value.Start(channelMask,IS,entity);
		Value.Parent=this;
		StateList.Start(channelMask,IS,entity);
		StateList.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		Value.End(entity);
		StateList.End(entity);
		base.End(entity);
	}
	public override void Clear()
	{
		Value.Clear();
		StateList.Clear();
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		Value.RegisterTo(channelMask,property);
		StateList.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public static implicit operator GoalProperty(ReceiveDataGoalProperty data)
	{
		// StateList converts through ReceiveDataGoalStateArrayProperty's operator, so the result
		// gets a newly built GoalStateArrayProperty.
		return new GoalProperty()
		{
			Value = data.Value,
			StateList = data.StateList,
		};
	}
};
