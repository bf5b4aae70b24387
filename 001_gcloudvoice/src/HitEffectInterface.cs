//-----------------------------------------------------------
// 击中效果积累
//-----------------------------------------------------------
public abstract class HitEffectInterface : ViDeletableInterface
{
	protected int _level;
	protected int _delay;
	protected GameUnit _caster;

	protected HitEffectStruct _info;

	/// <summary>
	/// Single timer node shared by Start, Detach and Destroy; while it is attached, OnHit is still
	/// pending.
	/// </summary>
	protected ViTimeNode1 _timeNode = new ViTimeNode1();

	protected HitEffectInterface()
    {

    }

	public int Level
	{
		get { return _level; }
	}
    
	public int Delay																						
	{
		get { return _delay; }
	}

	public GameUnit Caster																					
	{
		get { return _caster; }
	}
	
	public HitEffectStruct Info																				
	{
		get { return _info; }
	}

	public virtual void Destroy()
	{
		// With _info null, both GetMiscValue overloads find nothing, so a destroyed effect reads
		// only defaults.
		_info = null;
		_timeNode.Detach();
	}

	// 获得附加属性
	public bool GetMiscValue(string key, ref int value)
	{
		if (Info != null)
		{
			return Info.GetMiscValue(key, Level, ref value);
		}
		return false;
	}

	// 获得附加属性
	public int GetMiscValue(string key, int defaultValue)
	{
		int value = 0;
		if (GetMiscValue(key, ref value))
		{
			return value;
		}
		// Example: a missing key with defaultValue 0 yields 0, the same as a present key whose
		// value is 0.
		return defaultValue;
	}

	// 开始
	public void Start()
	{
		// After _delay, OnHit runs OnHandle and then End, which detaches this node and calls
		// OnEnd; subclasses customize those two hooks.
		LogicTimer.Instance.SetTime(_timeNode, _delay, OnHit);
	}

	// 终止
	public void End()
	{
		Detach();
		OnEnd();
	}

	// 分离
	public void Detach()
	{
		_timeNode.Detach();
	}

	// 击中时间
	void OnHit(ViTimeNodeInterface node)
	{
		// 1. 处理击中效果
		OnHandle();

		// 2. 终止
		End();
	}

	// 处理击中效果
	public virtual void OnHandle()
	{
	}

	// 终止行为
	public virtual void OnEnd()
	{
	}
}
