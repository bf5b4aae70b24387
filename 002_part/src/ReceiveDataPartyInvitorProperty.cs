/// <summary>
/// Combines a received PartyID with a nested Leader node and drives both in that order. Start sets
/// each one's Parent to this node after starting it on the shared stream, End and Clear reach the
/// base last, and RegisterTo forwards one property to both, with Leader passing it on to its own
/// fields. The implicit conversion builds a PartyInvitorProperty.
/// </summary>
public class ReceiveDataPartyInvitorProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt64 PartyID = new ViReceiveDataUInt64();
	public ReceiveDataPlayerIdentificationProperty Leader = new ReceiveDataPlayerIdentificationProperty();

	/// <summary>
	/// Counts PartyID together with the nested Leader node, so a change to Leader's layout means
	/// revisiting this 4.
	/// </summary>
	public static readonly int SIZE = 4;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		PartyID.Start(channel, IS, entity); PartyID.Parent = this;
		Leader.Start(channel, IS, entity); Leader.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		PartyID.Start(channelMask, IS, entity); PartyID.Parent = this;
		Leader.Start(channelMask, IS, entity); Leader.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		PartyID.End(entity);
		Leader.End(entity);
		base.End(entity);
	}

	public override void Clear()
	{
		PartyID.Clear();
		Leader.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		PartyID.RegisterTo(channelMask, property);
		Leader.RegisterTo(channelMask, property);
	}

	/// <summary>
	/// Registers PartyID and everything under Leader against this node.
	/// </summary>
	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	public static implicit operator PartyInvitorProperty(ReceiveDataPartyInvitorProperty data)
	{
		return new PartyInvitorProperty
		{
			PartyID = data.PartyID,
			Leader = data.Leader,
		};
	}

}
