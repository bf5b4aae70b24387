/// <summary>
/// Wraps a single ViReceiveDataPtr typed on the plain PlayerGameResultMemberProperty, so each slot
/// of the ten-slot member array is its own node with a SIZE of 1. All lifecycle and registration
/// calls forward to Member, and the implicit operator copies Member into a new
/// PlayerGameResultMemberPropertyPtr.
/// </summary>
public class ReceiveDataPlayerGameResultMemberPropertyPtr:ViReceiveDataNode
{
	public ViReceiveDataPtr<PlayerGameResultMemberProperty>	Member=new ViReceiveDataPtr<PlayerGameResultMemberProperty>();
	public static readonly int SIZE=1;
	public override int GetSize()
	{
	return	SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		Member.Start(channel,IS,entity);
		Member.Parent=this;
	}
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		Member.Start(channelMask,IS,entity);
		Member.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		Member.End(entity);
		// Member ends before the base node, the same child-first order the other nodes use.
		base.End(entity);
	}
	public override void Clear()
	{
		Member.Clear();
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		Member.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public static implicit operator PlayerGameResultMemberPropertyPtr(ReceiveDataPlayerGameResultMemberPropertyPtr data)
	{
		return new PlayerGameResultMemberPropertyPtr()
		{
			Member = data.Member,
		};
	}
};
