/// <summary>
/// Fixed array of exactly three goal state entries, E0 to E2. Lifecycle calls fan out to the
/// elements in index order, and the indexer maps 0, 1 and 2 onto the named fields. The implicit
/// operator builds a GoalStateArrayProperty by converting each element through
/// ReceiveDataGoalStateProperty's operator.
/// </summary>
public class ReceiveDataGoalStateArrayProperty:ViReceiveDataNode
{
	public ReceiveDataGoalStateProperty	E0=new ReceiveDataGoalStateProperty();
	public ReceiveDataGoalStateProperty	E1=new ReceiveDataGoalStateProperty();
	public ReceiveDataGoalStateProperty	E2=new ReceiveDataGoalStateProperty();
	/// <summary>
	/// SIZE 6 is three elements times ReceiveDataGoalStateProperty.SIZE of 2, while Length counts
	/// elements only, so the two values differ here.
	/// </summary>
	public static readonly int SIZE=6;
	public static readonly int Length=3;
	public int GetLength()
	{
	return	Length;
	}
	public override int GetSize()
	{
		return SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		E0.Start(channel,IS,entity);
		E0.Parent=this;
		E1.Start(channel,IS,entity);
		E1.Parent=this;
		E2.Start(channel,IS,entity);
		E2.Parent=this;
	}
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		E0.Start(channelMask,IS,entity);
		E0.Parent=this;
		E1.Start(channelMask,IS,entity);
		E1.Parent=this;
		E2.Start(channelMask,IS,entity);
		E2.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		E0.End(entity);
		E1.End(entity);
		E2.End(entity);
		base.End(entity);
	}
	public override void Clear()
	{
		E0.Clear();
		E1.Clear();
		E2.Clear();
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		E0.RegisterTo(channelMask,property);
		E1.RegisterTo(channelMask,property);
		E2.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public ReceiveDataGoalStateProperty this[int index]
	{
		get
		{
			switch(index)
			{
				case 0:return E0;
				case 1:return E1;
				case 2:return E2;
				// Any other index, such as 3 or -1, logs an error and falls back to E0 instead of
				// throwing.
				default:
				ViDebuger.Error(string.Empty);
				return E0;
			}
		}
	}
	public static implicit operator GoalStateArrayProperty(ReceiveDataGoalStateArrayProperty data)
	{
		return new GoalStateArrayProperty()
		{
			E0 = data.E0,
			E1 = data.E1,
			E2 = data.E2,
		};
	}
};
