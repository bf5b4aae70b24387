/// <summary>
/// Hooks through which the framework prints a message or a tuple of values at a level.
/// </summary>
public static class ViLogInterface
{
	public delegate void DelePrintString(ViLogLevel level, string msg);
	public delegate void DelePrintValue(ViLogLevel level, ViTupleInterface tuple);

	public static DelePrintString PrintStringCallback;
	public static DelePrintValue PrintValueCallback;
}
