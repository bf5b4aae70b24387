/// <summary>
/// Mirrors a game result on the receiving side as a tree of child data nodes: seven scalar values,
/// then a fixed ten-slot member array. Start gives the same stream and entity to each child in
/// declaration order and then points that child's Parent back at this node. End and Clear visit the
/// same children and call the base last, and StartByArray registers every child against this node.
/// The implicit operator copies the tree into a plain GameResultProperty, converting Array through
/// its own operator.
/// </summary>
public class ReceiveDataGameResultProperty:ViReceiveDataNode
{
	public ViReceiveDataUInt32	                     	Space=new ViReceiveDataUInt32();
	public ViReceiveDataUInt8	                     	Mode=new ViReceiveDataUInt8();
	public ViReceiveDataUInt8	                     	FactionCount=new ViReceiveDataUInt8();
	public ViReceiveDataUInt8	                     	FactionMemberCount=new ViReceiveDataUInt8();
	public ViReceiveDataUInt8	                     	Win=new ViReceiveDataUInt8();
	public ViReceiveDataInt64	                     	Time=new ViReceiveDataInt64();
	public ViReceiveDataUInt8	                     	Leader=new ViReceiveDataUInt8();
	public ReceiveDataPlayerGameResultMemberArrayProperty	Array=new ReceiveDataPlayerGameResultMemberArrayProperty();
	/// <summary>
	/// 17 matches the seven scalar fields counted once each plus Array's SIZE of 10.
	/// </summary>
	public static readonly int SIZE=17;
	public override int GetSize()
	{
	return	SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		// Children start in field order on the shared stream IS, so moving a call changes the
		// position each child starts at; each child's Parent is set only after its Start returns.
		Space.Start(channel,IS,entity);
		Space.Parent=this;
		Mode.Start(channel,IS,entity);
		Mode.Parent=this;
		FactionCount.Start(channel,IS,entity);
		FactionCount.Parent=this;
		FactionMemberCount.Start(channel,IS,entity);
		FactionMemberCount.Parent=this;
		Win.Start(channel,IS,entity);
		Win.Parent=this;
		Time.Start(channel,IS,entity);
		Time.Parent=this;
		Leader.Start(channel,IS,entity);
		Leader.Parent=this;
		Array.Start(channel,IS,entity);
		Array.Parent=this;
	}
	/// <summary>
	/// Same sequence as the byte-channel overload, but every child gets the ushort channel mask
	/// instead.
	/// </summary>
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		Space.Start(channelMask,IS,entity);
		Space.Parent=this;
		Mode.Start(channelMask,IS,entity);
		Mode.Parent=this;
		FactionCount.Start(channelMask,IS,entity);
		FactionCount.Parent=this;
		FactionMemberCount.Start(channelMask,IS,entity);
		FactionMemberCount.Parent=this;
		Win.Start(channelMask,IS,entity);
		Win.Parent=this;
		Time.Start(channelMask,IS,entity);
		Time.Parent=this;
		Leader.Start(channelMask,IS,entity);
		Leader.Parent=this;
		Array.Start(channelMask,IS,entity);
		Array.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		Space.End(entity);
		Mode.End(entity);
		FactionCount.End(entity);
		FactionMemberCount.End(entity);
		Win.End(entity);
		Time.End(entity);
		Leader.End(entity);
		Array.End(entity);
		// The base End runs last, after all eight children have ended.
		base.End(entity);
	}
	public override void Clear()
	{
		Space.Clear();
		Mode.Clear();
		FactionCount.Clear();
		FactionMemberCount.Clear();
		Win.Clear();
		Time.Clear();
		Leader.Clear();
		Array.Clear();
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		Space.RegisterTo(channelMask,property);
		Mode.RegisterTo(channelMask,property);
		FactionCount.RegisterTo(channelMask,property);
		FactionMemberCount.RegisterTo(channelMask,property);
		Win.RegisterTo(channelMask,property);
		Time.RegisterTo(channelMask,property);
		Leader.RegisterTo(channelMask,property);
		Array.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		// Passes MAX_UINT16 as the channel mask and this node as the receiving property, so every
		// child registers against this node.
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public static implicit operator GameResultProperty(ReceiveDataGameResultProperty data)
	{
		// Each field assignment needs a conversion from the receive-side type; Array goes through
		// ReceiveDataPlayerGameResultMemberArrayProperty's operator, which converts each of its
		// ten member slots in turn.
		return new GameResultProperty()
		{
			Space = data.Space,
			Mode = data.Mode,
			FactionCount = data.FactionCount,
			FactionMemberCount = data.FactionMemberCount,
			Win = data.Win,
			Time = data.Time,
			Leader = data.Leader,
			Array = data.Array,
		};
	}
};
