/// <summary>
/// Holds one process-wide ViRPCExecerManager, built with true when this class first initializes.
/// </summary>
public class
ViRPCExecerManagerInstance
{
	private static ViRPCExecerManager _instance =  new ViRPCExecerManager(true);
	public static ViRPCExecerManager Instance
	{
		get {return _instance;}
	}
}
