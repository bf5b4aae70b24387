using System.Collections.Generic;

/// <summary>
/// Calls of one entity that wait for a result: Hook gives each call an ID that travels with the
/// call, and OnResult hands the server's answer for that ID to its ViRPCResultExecer.
/// </summary>
public class ViRPCResultDistributor
{
	private uint _lastID;
	private ViDoubleLink2<ViRPCResultExecerInterface> _list = new ViDoubleLink2<ViRPCResultExecerInterface>();
	private Dictionary<uint, ViRPCResultExecerInterface> _pending = new Dictionary<uint, ViRPCResultExecerInterface>();

	public ViRPCResultDistributor()
	{
	}

	public uint Hook<TResult>(ViRPCResultExecer<TResult> result, ViRPCResultExecer<TResult>.DeleOnResult callback)
	{
		++_lastID;
		if (_lastID == 0)
		{
			++_lastID;
		}
		result.Start(callback, _lastID, _list);
		_pending[_lastID] = result;
		return _lastID;
	}

	/// <summary>
	/// An ID with no waiting call (answered or dropped already) is ignored.
	/// </summary>
	public void OnResult(uint ID, ViIStream IS)
	{
		ViRPCResultExecerInterface result;
		if (!_pending.TryGetValue(ID, out result))
		{
			return;
		}
		_pending.Remove(ID);
		if (result.Active && result.ID == ID)
		{
			result.OnResult(IS);
		}
	}

	public void Clear()
	{
		foreach (ViRPCResultExecerInterface result in _pending.Values)
		{
			result.End();
		}
		_pending.Clear();
	}
}
