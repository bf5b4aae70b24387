/// <summary>
/// Carries one goal state as a signed 64-bit CompleteTime1970 and an unsigned 8-bit State. Children
/// are started, ended, cleared and registered in that order, and the implicit operator copies both
/// into a new GoalStateProperty.
/// </summary>
public class ReceiveDataGoalStateProperty:ViReceiveDataNode
{
	public ViReceiveDataInt64	CompleteTime1970=new ViReceiveDataInt64();
	public ViReceiveDataUInt8	State=new ViReceiveDataUInt8();
	/// <summary>
	/// 2 counts the two scalar fields; ReceiveDataGoalStateArrayProperty builds its SIZE of 6 from
	/// three of these.
	/// </summary>
	public static readonly int SIZE=2;
	public override int GetSize()
	{
	return	SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		CompleteTime1970.Start(channel,IS,entity);
		CompleteTime1970.Parent=this;
		// State starts after CompleteTime1970 on the same stream, following field order.
		State.Start(channel,IS,entity);
		State.Parent=this;
	}
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		CompleteTime1970.Start(channelMask,IS,entity);
		CompleteTime1970.Parent=this;
		State.Start(channelMask,IS,entity);
		State.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		CompleteTime1970.End(entity);
		State.End(entity);
		// Both children end before the base End runs.
		base.End(entity);
	}
	public override void Clear()
	{
		CompleteTime1970.Clear();
		State.Clear();
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		CompleteTime1970.RegisterTo(channelMask,property);
		State.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public static implicit operator GoalStateProperty(ReceiveDataGoalStateProperty data)
	{
		return new GoalStateProperty()
		{
			CompleteTime1970 = data.CompleteTime1970,
			State = data.State,
		};
	}
};
