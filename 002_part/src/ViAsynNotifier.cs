/*
 * Holds one TNotifier instance plus a frame-end callback object that DetachAsyn detaches.
 */
using System;


internal class ViAsynNotifier<TNotifier> where TNotifier : ViNotifierInterface, new()
{
	// TNotifier需要有一个无参数构造函数
	private TNotifier _notifier;
	private ViFramEndCallback0 _asynCallback;		// 异步回调对象

	public ViAsynNotifier()
	{
		// Struct types use their default value; class types, whose default is null, get a new
		// instance.
		_notifier = (default(TNotifier) != null) ? (default(TNotifier)) : System.Activator.CreateInstance<TNotifier>();

		_asynCallback = new ViFramEndCallback0();
	}

	private void DetachAsyn()
	{
		_asynCallback.Detach();
	}

	public TNotifier Notifier
	{
		get
		{
			return _notifier;
		}
	}
}
