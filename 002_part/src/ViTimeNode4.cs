/*
 * A repeating timer node. Start converts the span with IntNear and divides it by 10 (250 becomes
 * 25), then schedules the node at timer.Time + span. Each _Exce re-adds the node one span later,
 * less timer.Span, before calling the delegate, so a Detach inside the delegate removes the new
 * schedule.
 */
using System;


/// <summary>
/// V4类型节点
/// </summary>
public class ViTimeNode4 : ViTimeNodeInterface
{
	/// <summary>
	/// 执行器委托
	/// </summary>
	public delegate	void Callback(ViTimeNodeInterface node);

	private uint				_span;
	private Callback			_delegate;

	public Callback Delegate
	{
		get
		{
			return _delegate;
		}
		set
		{
			_delegate = value;
		}
	}

	public uint Span
	{
		get
		{
			return _span;
		}
	}

	public void Start(ViTimer timer, uint span, Callback callback)
	{
		this._span = ViMathDefine.IntNear(span)/10;
		this._delegate = callback;

		this.SetTime(timer.Time + this._span);		// 设置时间
		timer.Add(this);
	}

	public void Detach()
	{
		this._delegate = null;
		this._span = 0;

		base.Detach();
	}

	internal override void _Exce(ViTimer timer)
	{
		SetTime(timer.Time + _span - timer.Span);
		timer.Add(this);

        // 执行器
		if(_delegate != null)
		{
			_delegate(this);
		}

	}
}
