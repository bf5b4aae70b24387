/// <summary>
/// Listener that runs at once when its event list is invoked. Callback0 is the plain delegate
/// that callers hand around for a single call.
/// </summary>
public class ViCallback : ViTupleCallback
{
	public delegate void Callback0();
}

public class ViCallback<T0, T1> : ViTupleCallback<T0, T1>
{
	public delegate void Callback0(T0 param0, T1 param1);
}
