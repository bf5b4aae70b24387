/// <summary>
/// Base for per-entity RPC handlers made by ViEntityType factories; every virtual member does
/// nothing, ID returns 0 and Entity null, so subclasses override only the hooks they use.
/// </summary>
public class
ViRPCExecer
{
	public
	ViRPCExecer()
	{

	}

	public virtual

	ulong ID()
	{
		return 0;
	}

	public virtual
	ViRPCEntity Entity {
		get { return null;}
	}

	public virtual
	void End(ViEntityManager entityManager)
	{

	}

	public virtual
	void Start(ulong ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
	{

	}

	public virtual
	void OnPropertyUpdateStart(byte channel)
	{
	}

	public virtual
	void OnPropertyUpdate(byte channel, ViIStream IS)
	{

	}
	public virtual
	void OnPropertyUpdateEnd(byte channel)
	{
	}

	public virtual
	void OnMessage(ushort funcIdx, ViIStream IS)
	{

	}

}
