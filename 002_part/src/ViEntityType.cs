/// <summary>
/// Wraps a factory delegate for ViRPCExecer objects; Register stores one in ViEntityCreator under a
/// type byte.
/// </summary>
public class
ViEntityType
{
	public delegate ViRPCExecer CreateRPCExecer();

	private CreateRPCExecer _creator;

	public
	ViEntityType()
	{

	}

	public static byte Type(ulong ID)
	{
		// The type is the top 8 bits of the 64-bit ID, e.g. 0x0300000000000001 gives 3.
		return (byte)(ID >> 56);
	}

	public static void Register(byte typeID, CreateRPCExecer creator)
	{
		ViEntityType type = new ViEntityType();
		type._creator = creator;
		ViEntityCreator.RegisterCreator(typeID, type);
	}

	public
	ViRPCExecer Create()
	{
		return _creator();
	}

}
