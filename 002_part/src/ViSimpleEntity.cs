/// <summary>
/// Base of the entities that keep one received property tree. The client execer creates the
/// entity, calls Enable and StartProperty with the properties of the enter message, then adds it
/// to the ViEntityManager; property updates and the end come through the execer as well.
/// </summary>
public class ViSimpleEntity<TReceiveProperty> : ViEntity, ViRPCEntity
	where TReceiveProperty : ViReceiveProperty, new()
{
	private ulong _ID;
	private uint _PackID;
	private bool _active;
	private TReceiveProperty _property;
	private ViRPCInvoker _RPC = new ViRPCInvoker();

	public ulong ID { get { return _ID; } }
	public uint PackID { get { return _PackID; } }

	/// <summary>
	/// The entity type is the top byte of the ID.
	/// </summary>
	public byte Type { get { return ViEntityType.Type(_ID); } }
	public bool Active { get { return _active; } }
	public TReceiveProperty Property { get { return _property; } }
	public ViRPCInvoker RPC { get { return _RPC; } }

	public void Enable(ulong ID, uint PackID)
	{
		_ID = ID;
		_PackID = PackID;
	}

	public void SetActive(bool value)
	{
		_active = value;
	}

	public void StartProperty(ushort channelMask, ViIStream IS)
	{
		_property = new TReceiveProperty();
		_property.StartProperty(channelMask, IS, this);
	}

	public void EndProperty()
	{
		_property.EndProperty(this);
	}

	public void ClearProperty()
	{
		_property.Clear();
		_property = null;
	}

	public void OnPropertyUpdateStart(byte channel)
	{
	}

	public void OnPropertyUpdate(byte channel, ViIStream IS)
	{
		_property.OnPropertyUpdate(channel, IS, this);
	}

	public void OnPropertyUpdateEnd(byte channel)
	{
	}

	public void PreStart()
	{
	}

	public void Start()
	{
	}

	public void AftStart()
	{
	}

	public void Tick(float deltaTime)
	{
	}

	public void ClearCallback()
	{
	}

	public void PreEnd()
	{
	}

	public void End()
	{
	}

	/// <summary>
	/// Unbinds the RPC last, after all other teardown.
	/// </summary>
	public void AftEnd()
	{
		_RPC.End();
	}

	public override string ToString()
	{
		return GetType().Name + "[" + _ID + "]";
	}
}
