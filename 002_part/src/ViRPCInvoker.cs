/// <summary>
/// Sends one entity's calls to its server side. A message is framed as
/// [u8 licence][u16 method][u64 entity ID][arguments]: ResetSendStream writes the licence byte
/// (0 when the link ignores licences), the caller appends the rest and SendMessage queues it.
/// ACK holds the methods that wait for the server's acknowledgement, ResultDistributor the
/// calls that wait for a result.
/// </summary>
public class ViRPCInvoker
{
	private ViNet _net;
	private ViRPCLicence _licence;
	private ViEntityACK _ACK = new ViEntityACK();
	private ViRPCResultDistributor _resultDistributor = new ViRPCResultDistributor();

	public ViRPCInvoker()
	{
	}

	/// <summary>
	/// True while bound to a connected link.
	/// </summary>
	public bool Active
	{
		get { return _net != null && _net.IsConnected(); }
	}

	public ViEntityACK ACK
	{
		get { return _ACK; }
	}

	public ViRPCResultDistributor ResultDistributor
	{
		get { return _resultDistributor; }
	}

	public ViOStream OS
	{
		get { return _net.OS; }
	}

	public void Start(ViNet net, ViRPCLicence licence)
	{
		_net = net;
		_licence = licence;
	}

	/// <summary>
	/// Unbinds from the link; pending acknowledgements and results are dropped.
	/// </summary>
	public void End()
	{
		_net = null;
		_licence = null;
		_ACK = new ViEntityACK();
		_resultDistributor.Clear();
	}

	public void PreMessage(ViEntity entity, ushort funcID)
	{
		if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
		{
			ViDebuger.Info("RPC >> [" + entity.ID + "] begin " + funcID);
		}
	}

	public void AftMessage(ViEntity entity, ushort funcID)
	{
		if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
		{
			ViDebuger.Info("RPC >> [" + entity.ID + "] sent " + funcID);
		}
	}

	public void ResetSendStream()
	{
		_net.ResetSendStream();
		_net.OS.Append(_licence != null ? _licence.Create() : (byte)0);
	}

	public void SendMessage()
	{
		_net.Update();
	}
}
