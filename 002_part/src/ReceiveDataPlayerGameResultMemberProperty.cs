/// <summary>
/// Receive-side record for one player's game result: a string Name, unsigned counters and totals,
/// and a six-slot ItemList. Start passes the same stream and entity to the eleven children in
/// declaration order and parents each one after it starts. End and Clear repeat that order before
/// the base call, and RegisterTo forwards the mask and property to each child. The implicit
/// operator copies every field into a new PlayerGameResultMemberProperty, the plain type that the
/// pointer slots in the member array refer to.
/// </summary>
public class ReceiveDataPlayerGameResultMemberProperty:ViReceiveDataNode
{
	public ViReceiveDataString	              	Name=new ViReceiveDataString();
	public ViReceiveDataUInt32	              	Hero=new ViReceiveDataUInt32();
	/// <summary>
	/// Level, KillCount, DeadCount and AssistCount are unsigned 8-bit nodes, so each one holds 0 to
	/// 255.
	/// </summary>
	public ViReceiveDataUInt8	              	Level=new ViReceiveDataUInt8();
	public ViReceiveDataUInt8	              	KillCount=new ViReceiveDataUInt8();
	public ViReceiveDataUInt8	              	DeadCount=new ViReceiveDataUInt8();
	public ViReceiveDataUInt8	              	AssistCount=new ViReceiveDataUInt8();
	/// <summary>
	/// Money and the three damage totals are unsigned 32-bit nodes.
	/// </summary>
	public ViReceiveDataUInt32	              	Money=new ViReceiveDataUInt32();
	public ViReceiveDataUInt32	              	Dmg=new ViReceiveDataUInt32();
	public ViReceiveDataUInt32	              	HeroDmg=new ViReceiveDataUInt32();
	public ViReceiveDataUInt32	              	HeroDmged=new ViReceiveDataUInt32();
	public ReceiveDataPlayerSpaceItemArrayProperty	ItemList=new ReceiveDataPlayerSpaceItemArrayProperty();
	/// <summary>
	/// 16 matches the ten scalar fields counted once each plus ItemList's SIZE of 6.
	/// </summary>
	public static readonly int SIZE=16;
	public override int GetSize()
	{
	return	SIZE;
	}
	public override void Start(byte channel,ViIStream IS,ViEntity entity)
	{
		// Name starts first and ItemList last, and every lifecycle method here keeps this same
		// field order.
		Name.Start(channel,IS,entity);
		Name.Parent=this;
		Hero.Start(channel,IS,entity);
		Hero.Parent=this;
		Level.Start(channel,IS,entity);
		Level.Parent=this;
		KillCount.Start(channel,IS,entity);
		KillCount.Parent=this;
		DeadCount.Start(channel,IS,entity);
		DeadCount.Parent=this;
		AssistCount.Start(channel,IS,entity);
		AssistCount.Parent=this;
		Money.Start(channel,IS,entity);
		Money.Parent=this;
		Dmg.Start(channel,IS,entity);
		Dmg.Parent=this;
		HeroDmg.Start(channel,IS,entity);
		HeroDmg.Parent=this;
		HeroDmged.Start(channel,IS,entity);
		HeroDmged.Parent=this;
		ItemList.Start(channel,IS,entity);
		ItemList.Parent=this;
	}
	public override void Start(ushort channelMask,ViIStream IS,ViEntity entity)
	{
		Name.Start(channelMask,IS,entity);
		Name.Parent=this;
		Hero.Start(channelMask,IS,entity);
		Hero.Parent=this;
		Level.Start(channelMask,IS,entity);
		Level.Parent=this;
		KillCount.Start(channelMask,IS,entity);
		KillCount.Parent=this;
		DeadCount.Start(channelMask,IS,entity);
		DeadCount.Parent=this;
		AssistCount.Start(channelMask,IS,entity);
		AssistCount.Parent=this;
		Money.Start(channelMask,IS,entity);
		Money.Parent=this;
		Dmg.Start(channelMask,IS,entity);
		Dmg.Parent=this;
		HeroDmg.Start(channelMask,IS,entity);
		HeroDmg.Parent=this;
		HeroDmged.Start(channelMask,IS,entity);
		HeroDmged.Parent=this;
		ItemList.Start(channelMask,IS,entity);
		ItemList.Parent=this;
	}
	public override void End(ViEntity entity)
	{
		Name.End(entity);
		Hero.End(entity);
		Level.End(entity);
		KillCount.End(entity);
		DeadCount.End(entity);
		AssistCount.End(entity);
		Money.End(entity);
		Dmg.End(entity);
		HeroDmg.End(entity);
		HeroDmged.End(entity);
		ItemList.End(entity);
		// The base End follows all eleven children.
		base.End(entity);
	}
	public override void Clear()
	{
		Name.Clear();
		Hero.Clear();
		Level.Clear();
		KillCount.Clear();
		DeadCount.Clear();
		AssistCount.Clear();
		Money.Clear();
		Dmg.Clear();
		HeroDmg.Clear();
		HeroDmged.Clear();
		ItemList.Clear();
		base.Clear();
	}
	public void RegisterTo(ushort channelMask,ViReceiveProperty property)
	{
		Name.RegisterTo(channelMask,property);
		Hero.RegisterTo(channelMask,property);
		Level.RegisterTo(channelMask,property);
		KillCount.RegisterTo(channelMask,property);
		DeadCount.RegisterTo(channelMask,property);
		AssistCount.RegisterTo(channelMask,property);
		Money.RegisterTo(channelMask,property);
		Dmg.RegisterTo(channelMask,property);
		HeroDmg.RegisterTo(channelMask,property);
		HeroDmged.RegisterTo(channelMask,property);
		ItemList.RegisterTo(channelMask,property);
	}
	public override void StartByArray()
	{
		// Registers every child with this node under the MAX_UINT16 mask, as StartByArray does in
		// each node shown here.
		RegisterTo(ViConstValueDefine.MAX_UINT16,this);
	}
	public static implicit operator PlayerGameResultMemberProperty(ReceiveDataPlayerGameResultMemberProperty data)
	{
		// ItemList becomes a new PlayerSpaceItemArrayProperty through its own operator; the other
		// fields rely on conversions from their receive-side types.
		return new PlayerGameResultMemberProperty()
		{
			Name = data.Name,
			Hero = data.Hero,
			Level = data.Level,
			KillCount = data.KillCount,
			DeadCount = data.DeadCount,
			AssistCount = data.AssistCount,
			Money = data.Money,
			Dmg = data.Dmg,
			HeroDmg = data.HeroDmg,
			HeroDmged = data.HeroDmged,
			ItemList = data.ItemList,
		};
	}
};
