/*
 * A one-shot timer node. _Exce clears the callback and exec time before invoking the saved
 * callback, so values the callback sets again on the node, such as a new delegate, are kept
 * afterward.
 */
using System;

/// <summary>
/// V1类型节点
/// </summary>
public class ViTimeNode1 : ViTimeNodeInterface
{
	/// <summary>
	/// 执行器委托
	/// </summary>
	public delegate	void Callback(ViTimeNodeInterface node);

	private Callback _delegate;

	public Callback Delegate
	{
		get
		{
			return _delegate;
		}
	}

	public void Detach()
	{
		this._delegate = null;
		this._execTime = 0;
		
		base.Detach();	// 从时间轴脱离
	}
	
	public void _SetDelegate(Callback dele)
	{
		this._delegate = dele;
	}

	internal override void _Exce(ViTimer timer)
	{
		Callback func = _delegate;
		
		this._delegate = null;
		this._execTime = 0;
        
		// 调用委托
        if(func != null)
        {
            func(this);
        }
	}
}
