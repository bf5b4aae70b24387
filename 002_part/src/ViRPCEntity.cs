/// <summary>
/// An entity that can call methods on its server side through RPC.
/// </summary>
public interface ViRPCEntity
{
	ulong ID { get; }
	ViRPCInvoker RPC { get; }
}
