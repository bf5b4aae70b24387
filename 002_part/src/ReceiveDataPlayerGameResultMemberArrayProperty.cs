/// <summary>
/// Fixed ten-slot array of member pointer nodes, E0 to E9, that serves as the member list of a game
/// result. Every lifecycle call walks the slots from E0 to E9 with identical arguments and sets
/// each slot's Parent after its Start. The indexer maps 0 through 9 onto the fields, and the
/// implicit operator converts every slot into a PlayerGameResultMemberArrayProperty. The slot count
/// is fixed at ten, and nothing here reads a count from the data.
/// </summary>
public class ReceiveDataPlayerGameResultMemberArrayProperty:ViReceiveDataNode
{
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E0=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E1=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E2=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E3=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E4=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E5=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E6=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E7=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E8=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	public ReceiveDataPlayerGameResultMemberPropertyPtr	E9=new ReceiveDataPlayerGameResultMemberPropertyPtr();
	/// <summary>
	/// SIZE and Length are both 10 because each pointer slot has a SIZE of 1; the enclosing game
	/// result adds this 10 to its seven scalars to reach 17.
	/// </summary>
	public static readonly int SIZE=10;
	public static readonly int Length=10;
	public int GetLength()
	{
	return	Length;
	}
	public override int GetSize()
	{
		return SIZE;
	}
	/// <summary>
	/// Slots start strictly in index order, E0 first, all sharing one stream and entity.
	/// </summary>
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		E0.Start(channel,IS,entity);
		E0.Parent=this;
		E1.Start(channel,IS,entity);
		E1.Parent=this;
		E2.Start(channel,IS,entity);
		E2.Parent=this;
		E3.Start(channel,IS,entity);
		E3.Parent=this;
		E4.Start(channel,IS,entity);
		E4.Parent=this;
		E5.Start(channel,IS,entity);
		E5.Parent=this;
		E6.Start(channel,IS,entity);
		E6.Parent=this;
		E7.Start(channel,IS,entity);
		E7.Parent=this;
		E8.Start(channel,IS,entity);
		E8.Parent=this;
		E9.Start(channel,IS,entity);
		E9.Parent=this;
	}
	/// <summary>
	/// Lists the same ten slots in the same order as the byte-channel overload, passing the ushort
	/// mask instead.
	/// </summary>
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		E0.Start(channelMask,IS,entity);
		E0.Parent=this;
		E1.Start(channelMask,IS,entity);
		E1.Parent=this;
		E2.Start(channelMask,IS,entity);
		E2.Parent=this;
		E3.Start(channelMask,IS,entity);
		E3.Parent=this;
		E4.Start(channelMask,IS,entity);
		E4.Parent=this;
		E5.Start(channelMask,IS,entity);
		E5.Parent=this;
		E6.Start(channelMask,IS,entity);
		E6.Parent=this;
		E7.Start(channelMask,IS,entity);
		E7.Parent=this;
		E8.Start(channelMask,IS,entity);
		E8.Parent=this;
		E9.Start(channelMask,IS,entity);
		E9.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		E0.End(entity);
		E1.End(entity);
		E2.End(entity);
		E3.End(entity);
		E4.End(entity);
		E5.End(entity);
		E6.End(entity);
		E7.End(entity);
		E8.End(entity);
		E9.End(entity);
		// The base End runs only after all ten slots have ended.
		base.End(entity);
	}
	public override void Clear()
	{
		E0.Clear();
		E1.Clear();
		E2.Clear();
		E3.Clear();
		E4.Clear();
		E5.Clear();
		E6.Clear();
		E7.Clear();
		E8.Clear();
		E9.Clear();
		// Clears every slot first, then the base node.
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		E0.RegisterTo(channelMask,property);
		E1.RegisterTo(channelMask,property);
		E2.RegisterTo(channelMask,property);
		E3.RegisterTo(channelMask,property);
		E4.RegisterTo(channelMask,property);
		E5.RegisterTo(channelMask,property);
		E6.RegisterTo(channelMask,property);
		E7.RegisterTo(channelMask,property);
		E8.RegisterTo(channelMask,property);
		E9.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		// Registers all ten slots with this node under the MAX_UINT16 mask.
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public ReceiveDataPlayerGameResultMemberPropertyPtr this[int index]
	{
		get
		{
			switch(index)
			{
				case 0:return E0;
				case 1:return E1;
				case 2:return E2;
				case 3:return E3;
				case 4:return E4;
				case 5:return E5;
				case 6:return E6;
				case 7:return E7;
				case 8:return E8;
				case 9:return E9;
				// An index outside 0 to 9, for example 10, logs an error and returns E0, so the
				// caller gets slot 0 rather than an exception.
				default:
				ViDebuger.Error(string.Empty);
				return E0;
			}
		}
	}
	public static implicit operator PlayerGameResultMemberArrayProperty(ReceiveDataPlayerGameResultMemberArrayProperty data)
	{
		// Each slot converts through ReceiveDataPlayerGameResultMemberPropertyPtr's operator,
		// which produces a new PlayerGameResultMemberPropertyPtr per slot.
		return new PlayerGameResultMemberArrayProperty()
		{
			E0 = data.E0,
			E1 = data.E1,
			E2 = data.E2,
			E3 = data.E3,
			E4 = data.E4,
			E5 = data.E5,
			E6 = data.E6,
			E7 = data.E7,
			E8 = data.E8,
			E9 = data.E9,
		};
	}
};
