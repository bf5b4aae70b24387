public class ViFramEndCallback2<T0, T1> : ViFramEndCallbackInterface
{
	public delegate void Callback(T0 param0, T1 param1);

	private Callback _delegate;
	private T0 _param0;
	private T1 _param1;

	/// <summary>
	/// Queues dele with its values for the end of the frame, replacing a call already queued.
	/// </summary>
	public void AsynExec(Callback dele, T0 param0, T1 param1)
	{
		_delegate = dele;
		_param0 = param0;
		_param1 = param1;
		_AttachAsyn();
	}

	protected override void _Exec()
	{
		Callback dele = _delegate;
		T0 param0 = _param0;
		T1 param1 = _param1;
		_delegate = null;
		_param0 = default(T0);
		_param1 = default(T1);
		if (dele != null)
		{
			dele(param0, param1);
		}
	}
}
