using System;

/// <summary>
/// 类模板特化定时器对象
/// </summary>
/// <typeparam name="T">类模板类型</typeparam>
public class ViTimeNodeEx1<T> : ViTimeNodeInterface
{
	//主体参数
	public T _param;

	/// <summary>
	/// 执行器委托
	/// </summary>
	public delegate	void Callback(ViTimeNodeInterface node, T param);

	private Callback _delegate;

	public Callback Delegate
	{
		get
		{
			return _delegate;
		}
	}

	public T Value
	{
		get
		{
			return _param;
		}
		set
		{
			_param = value;
		}
	}

	public void Detach()
	{
		this._delegate = null;
		this._execTime = 0;
		this._param = default(T);
		
		base.Detach();	// 从时间轴脱离
	}

	internal override void _Exce(ViTimer timer)
	{
		Callback func = _delegate;
		
		// The delegate is cleared before the call, making the node one-shot; it must be set before
		// the node fires, since there is no null check.
		this._delegate = null;
		
		// 调用委托
		func(this, this._param);
		
		// _param is reset only after the callback, so it is readable inside it; a node re-armed by
		// the callback keeps its new settings.
		if (this._delegate == null)
		{
			this._execTime = 0;
			this._param = default(T);
		}
	}
	
	public void _SetDelegate(Callback dele)
	{
		this._delegate = dele;
	}
}
