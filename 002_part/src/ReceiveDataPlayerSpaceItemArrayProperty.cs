/// <summary>
/// Fixed six-slot array of ReceiveDataUInt32Property elements that serves as a player's ItemList.
/// Lifecycle and registration calls visit E0 to E5 in order with the same arguments, and each slot
/// is parented after its Start. The indexer maps 0 to 5 onto the fields, and the implicit operator
/// builds a PlayerSpaceItemArrayProperty from the converted elements.
/// </summary>
public class ReceiveDataPlayerSpaceItemArrayProperty:ViReceiveDataNode
{
	public ReceiveDataUInt32Property	E0=new ReceiveDataUInt32Property();
	public ReceiveDataUInt32Property	E1=new ReceiveDataUInt32Property();
	public ReceiveDataUInt32Property	E2=new ReceiveDataUInt32Property();
	public ReceiveDataUInt32Property	E3=new ReceiveDataUInt32Property();
	public ReceiveDataUInt32Property	E4=new ReceiveDataUInt32Property();
	public ReceiveDataUInt32Property	E5=new ReceiveDataUInt32Property();
	/// <summary>
	/// SIZE and Length are both 6; the member record adds this 6 to its ten scalars to reach 16.
	/// </summary>
	public static readonly int SIZE=6;
	public static readonly int Length=6;
	public int GetLength()
	{
	return	Length;
	}
	public override int GetSize()
	{
		return SIZE;
	}
	/// <summary>
	/// Slots start in index order on the shared stream and entity.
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
	}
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
	}
	public override void End(ViEntity entity)
	{
		E0.End(entity);
		E1.End(entity);
		E2.End(entity);
		E3.End(entity);
		E4.End(entity);
		E5.End(entity);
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
	}
	public override void StartByArray()
	{
		// Registers the six slots with this node under the MAX_UINT16 mask.
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public ReceiveDataUInt32Property this[int index]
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
				// An index outside 0 to 5, such as 6, logs an error and returns E0 rather than
				// throwing.
				default:
				ViDebuger.Error(string.Empty);
				return E0;
			}
		}
	}
	public static implicit operator PlayerSpaceItemArrayProperty(ReceiveDataPlayerSpaceItemArrayProperty data)
	{
		// Copies E0 to E5 in index order into a new PlayerSpaceItemArrayProperty, each through the
		// conversion from ReceiveDataUInt32Property.
		return new PlayerSpaceItemArrayProperty()
		{
			E0 = data.E0,
			E1 = data.E1,
			E2 = data.E2,
			E3 = data.E3,
			E4 = data.E4,
			E5 = data.E5,
		};
	}
};
