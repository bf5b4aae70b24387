/// <summary>
/// Bundles three received values, Space, Size and PlayerCount, into one node. Start runs them in
/// that order on the shared stream and makes this node their Parent. End and Clear go through them
/// before the base node, and RegisterTo forwards one property to all three. An implicit conversion
/// produces a PVPMatchProperty.
/// </summary>
public class ReceiveDataPVPMatchProperty : ViReceiveDataNode
{
	public ViReceiveDataUInt32 Space = new ViReceiveDataUInt32();
	/// <summary>
	/// This Size is a received field, separate from the static SIZE count that GetSize returns.
	/// </summary>
	public ViReceiveDataInt32 Size = new ViReceiveDataInt32();
	public ViReceiveDataInt32 PlayerCount = new ViReceiveDataInt32();

	/// <summary>
	/// Three leaf fields at one each give 3.
	/// </summary>
	public static readonly int SIZE = 3;
	public override int GetSize() { return SIZE; }

	public override void Start(byte channel, ViIStream IS, ViEntity entity)
	{
		Space.Start(channel, IS, entity); Space.Parent = this;
		Size.Start(channel, IS, entity); Size.Parent = this;
		PlayerCount.Start(channel, IS, entity); PlayerCount.Parent = this;
	}

	public override void Start(ushort channelMask, ViIStream IS, ViEntity entity)
	{
		Space.Start(channelMask, IS, entity); Space.Parent = this;
		Size.Start(channelMask, IS, entity); Size.Parent = this;
		PlayerCount.Start(channelMask, IS, entity); PlayerCount.Parent = this;
	}

	public override void End(ViEntity entity)
	{
		Space.End(entity);
		Size.End(entity);
		PlayerCount.End(entity);
		// The base node is ended only after all three fields.
		base.End(entity);
	}

	public override void Clear()
	{
		Space.Clear();
		Size.Clear();
		PlayerCount.Clear();
		base.Clear();
	}

	public void RegisterTo(ushort channelMask, ViReceiveProperty property)
	{
		Space.RegisterTo(channelMask, property);
		Size.RegisterTo(channelMask, property);
		PlayerCount.RegisterTo(channelMask, property);
	}

	public override void StartByArray() { RegisterTo(ViConstValueDefine.MAX_UINT16, this); }

	public static implicit operator PVPMatchProperty(ReceiveDataPVPMatchProperty data)
	{
		return new PVPMatchProperty
		{
			Space = data.Space,
			Size = data.Size,
			PlayerCount = data.PlayerCount,
		};
	}

}
