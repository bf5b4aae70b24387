/// <summary>
/// Holds a goal reward as an unsigned 32-bit ID and an unsigned 8-bit Level. Both children start
/// against the same stream and entity and are then parented to this node, and the implicit operator
/// copies both into a new GoalRewardProperty.
/// </summary>
public class ReceiveDataGoalRewardProperty:ViReceiveDataNode
{
	public ViReceiveDataUInt32	ID=new ViReceiveDataUInt32();
	public ViReceiveDataUInt8	Level=new ViReceiveDataUInt8();
	/// <summary>
	/// 2 counts one per field, ID and Level.
	/// </summary>
	public static readonly int SIZE=2;
	public override int GetSize()
	{
	return	SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		ID.Start(channel,IS,entity);
		ID.Parent=this;
		Level.Start(channel,IS,entity);
		Level.Parent=this;
	}
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		ID.Start(channelMask,IS,entity);
		ID.Parent=this;
		Level.Start(channelMask,IS,entity);
		Level.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		ID.End(entity);
		Level.End(entity);
		base.End(entity);
	}
	public override void Clear()
	{
		ID.Clear();
		Level.Clear();
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		ID.RegisterTo(channelMask,property);
		Level.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		// Registers ID and then Level with this node under the MAX_UINT16 mask.
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public static implicit operator GoalRewardProperty(ReceiveDataGoalRewardProperty data)
	{
		return new GoalRewardProperty()
		{
			ID = data.ID,
			Level = data.Level,
		};
	}
};
