/// <summary>
/// Task that finishes on its own (a connect, a load). Once attached, UpdateAll checks it every
/// frame; when IsLoaded turns true it is detached and its done callback runs, or its exception
/// callback when the subclass set _exception.
/// </summary>
public abstract class ViAsynExecer
{
	public delegate void Callback(ViAsynExecer execer);

	private static ViRefList2<ViAsynExecer> s_list = new ViRefList2<ViAsynExecer>();

	protected bool _exception;
	private Callback _loadedCallback;
	private Callback _exceptionCallback;
	private ViRefNode2<ViAsynExecer> _node = new ViRefNode2<ViAsynExecer>();

	public abstract bool IsLoaded { get; }

	public abstract float Progress { get; }

	public void Attach(Callback loadedCallback, Callback exceptionCallback)
	{
		_loadedCallback = loadedCallback;
		_exceptionCallback = exceptionCallback;
		_exception = false;
		_node.Data = this;
		s_list.Push(_node);
	}

	public void Detach()
	{
		_loadedCallback = null;
		_exceptionCallback = null;
		_node.Detach();
	}

	public static void UpdateAll(float deltaTime)
	{
		s_list.BeginIterator();
		while (!s_list.IsEnd())
		{
			ViAsynExecer execer = s_list.CurrentNode.Data;
			s_list.Next();
			if (execer.IsLoaded)
			{
				Callback callback = execer._exception ? execer._exceptionCallback : execer._loadedCallback;
				execer.Detach();
				if (callback != null)
				{
					callback(execer);
				}
			}
		}
	}
}
