public class ViFramEndCallback0 : ViFramEndCallbackInterface
{
	public delegate void Callback();

	private Callback _delegate;

	/// <summary>
	/// Queues dele for the end of the frame, replacing a call already queued.
	/// </summary>
	public void AsynExec(Callback dele)
	{
		_delegate = dele;
		_AttachAsyn();
	}

	protected override void _Exec()
	{
		Callback dele = _delegate;
		_delegate = null;
		if (dele != null)
		{
			dele();
		}
	}
}
