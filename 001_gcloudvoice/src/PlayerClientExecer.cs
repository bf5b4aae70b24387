/// <summary>
/// Wraps a Player entity so that RPC traffic can drive it. Start builds the Player, reads its
/// initial properties from the stream, registers it with the entity manager and then activates it,
/// and End undoes those steps in reverse. Between those two calls, property-update callbacks are
/// forwarded per channel, and OnMessage turns a function index into a private reader. Each reader
/// deserializes its arguments and then calls the matching Player handler.
/// </summary>
public class PlayerClientExecer : ViRPCExecer
{
	protected Player _entity;

	public PlayerClientExecer()
	{
	}

	public static PlayerClientExecer Create()
	{
		return new PlayerClientExecer();
	}

	/// <summary>
	/// Dereferences _entity, so this only works between Start and End; End sets the field to null.
	/// </summary>
	public override ulong ID()
	{
		return _entity.ID;
	}

	public override ViRPCEntity Entity => _entity;

	protected void SetEntity(Player entity)
	{
		_entity = entity;
	}

	/// <summary>
	/// The entity is enabled and its properties are read from IS before it is added to the manager,
	/// and it becomes active only as the last step.
	/// </summary>
	public override void Start(ulong ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
	{
		_entity = new Player();
		SetEntity(_entity);
		_entity.Enable(ID, PackID);
		_entity.StartProperty(channelMask, IS);
		entityManager.AddEntity(ID, PackID, _entity);
		_entity.SetActive(true);
	}

	public override void OnPropertyUpdateStart(byte channel)
	{
		_entity.OnPropertyUpdateStart(channel);
	}

	public override void OnPropertyUpdate(byte channel, ViIStream IS)
	{
		_entity.OnPropertyUpdate(channel, IS);
	}

	public override void OnPropertyUpdateEnd(byte channel)
	{
		_entity.OnPropertyUpdateEnd(channel);
	}

	/// <summary>
	/// Deactivates the entity before ending and clearing its properties, and removes it from the
	/// manager before the field is nulled.
	/// </summary>
	public override void End(ViEntityManager entityManager)
	{
		_entity.SetActive(false);
		_entity.EndProperty();
		entityManager.DelEntity(_entity);
		_entity.ClearProperty();
		_entity = null;
	}

	public override void OnMessage(ushort funcIdx, ViIStream IS)
	{
		switch ((PlayerClientMethod)funcIdx)
		{
		case PlayerClientMethod.INF:
			_0_OnChatToSelf(IS);
			break;
		case PlayerClientMethod.METHOD_1_OnSelfChatTo:
			_1_OnSelfChatTo(IS);
			break;
		case PlayerClientMethod.METHOD_2_OnChat:
			_2_OnChat(IS);
			break;
		default:
			// Any index not handled here, including unknown ones, goes to the base executor.
			base.OnMessage(funcIdx, IS);
			break;
		}
	}

	private void _0_OnChatToSelf(ViIStream IS)
	{
		PlayerIdentificationProperty Sender = default(PlayerIdentificationProperty);
		// Arguments must be read in the order the sender wrote them: Sender first, then Message.
		ViSerializer<PlayerIdentificationProperty>.Read(IS, out Sender);
		string Message = default(string);
		ViSerializer<string>.Read(IS, out Message);
		// The log string is only built at DEBUG level.
		if (ViDebuger.LogLevel == ViLogLevel.DEBUG)
		{
			ViDebuger.Info("Execer >> [" + _entity.ID + "].OnChatToSelf(, " + Sender + ", " + Message + ")");
		}
		_entity.OnChatToSelf(Sender, Message);
	}

	private void _1_OnSelfChatTo(ViIStream IS)
	{
		PlayerIdentificationProperty Receiver = default(PlayerIdentificationProperty);
		ViSerializer<PlayerIdentificationProperty>.Read(IS, out Receiver);
		string Message = default(string);
		ViSerializer<string>.Read(IS, out Message);
		if (ViDebuger.LogLevel == ViLogLevel.DEBUG)
		{
			ViDebuger.Info("Execer >> [" + _entity.ID + "].OnSelfChatTo(, " + Receiver + ", " + Message + ")");
		}
		_entity.OnSelfChatTo(Receiver, Message);
	}

	private void _2_OnChat(ViIStream IS)
	{
		byte channel = 0;
		// OnChat reads its arguments as a channel byte first, then Sender, then Message.
		ViSerializer<byte>.Read(IS, out channel);
		PlayerIdentificationProperty Sender = default(PlayerIdentificationProperty);
		ViSerializer<PlayerIdentificationProperty>.Read(IS, out Sender);
		string Message = default(string);
		ViSerializer<string>.Read(IS, out Message);
		if (ViDebuger.LogLevel == ViLogLevel.DEBUG)
		{
			ViDebuger.Info("Execer >> [" + _entity.ID + "].OnChat(, " + channel + ", " + Sender + ", " + Message + ")");
		}
		_entity.OnChat(channel, Sender, Message);
	}
}
