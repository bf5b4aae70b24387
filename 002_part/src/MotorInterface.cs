/// <summary>
/// Moves a translate toward a position read from a target provider. Update splits elapsed time into
/// steps of at most _iterSpan; each _Update asks the hook _Update(int, ViInt3) for a velocity,
/// moves by it, and snaps to the target once within one step. The translate is pushed to a provider
/// only after GetTransProvider has created it. Target must be set before Update, because _Update
/// reads it without a null check, and End clears it.
/// </summary>
public class ViMotorInterface
{
	public static readonly int GRAVITY = 9800;

	protected ViProvider<ViInt3> _target;

	protected ViSimpleProvider<ViInt3> _transProvider;

	protected int _speed;
	protected int _distance;

	protected ViInt3 _direction;
	protected ViInt3 _translate;
	protected ViInt3 _velocity;

	protected ViInt3 _iterMoved;
	
    protected int _gravity = GRAVITY;
	protected int _iterSpan = 100;		// 精度单位

	public int Distance
	{
		get
		{
			return _distance;
		}
	}
	
	public ViInt3 Direction
	{
		get
		{
			return _direction;
		}
	}

	public virtual ViFactor Roll
	{
		get
		{
			return ViFactor.zero;
		}
	}

	public ViInt3 Velocity
	{
		get
		{
			return _velocity;
		}
	}

	public int IterSpan
	{
		set
		{
			_iterSpan = value;
		}
	}

	public ViInt3 Translate
	{
		get
		{
			return _translate;
		}
		set
		{
			_translate = value;
		}
	}

	// 速度单位 : 毫米/秒
	public int Speed
	{
		get
		{
			return _speed;
		}
		set
		{
			_speed = value;
		}
	}

	public int Gravity
	{
		get
		{
			return _gravity;
		}
		set
		{
			// Keeps stored gravity in 0..49000 (5 * GRAVITY); subclasses writing _gravity directly
			// can leave this range.
			_gravity = ViMathDefine.Clamp(value, 0, 5 * GRAVITY);
		}
	}

	public ViProvider<ViInt3> Target
	{
		get
		{
			return _target;
		}
		set
		{
			_target = value;
		}
	}

	public virtual void Start()
	{
		_velocity = ViInt3.zero;
	}

	public virtual void End()
	{
		_target = null;
	}

	public bool Update(int deltaTime)
	{
		bool bArrived = false;
		ViInt3 iterMoved = ViInt3.zero;

		// 按照精度单位，分解渐进
		while(deltaTime > _iterSpan)
		{
			deltaTime -= _iterSpan;

			bArrived = _Update(_iterSpan);

			iterMoved += _iterMoved;
		}

		// 走剩余时间
		if(deltaTime > 0 && !bArrived)
		{
			bArrived = _Update(deltaTime);

			iterMoved += _iterMoved;
		}

		return bArrived;
	}

	public virtual bool _Update(int deltaTime)
	{
		ViInt3 target = _target.Value;

		// Compared against the squared step length with height ignored: speed 5000 and deltaTime
		// 100 give a step of 500, so the motor snaps once this value is 250000 or less.
		long curDistance = ViMath2D.Length2(target, _translate);

		int curDistanceX = (int)ViIntMath.Divide((long)Speed * (long)deltaTime, (long)1000);

		if(curDistance > curDistanceX * curDistanceX)
		{
			_Update(deltaTime, target);

			_iterMoved = ViIntMath.Divide(_velocity, (long)deltaTime, 1000);

			_translate += _iterMoved;

			if(_transProvider != null)
			{
				_transProvider.SetValue(_translate);
			}
			
			return false;
		}
		else
		{
			_iterMoved = ViInt3.zero;

			_translate = target;

			if(_transProvider != null)
			{
				_transProvider.SetValue(_translate);
			}

			return true;
		}
	}

    public virtual void _Update(int deltaTime, ViInt3 target) {}

	public ViProvider<ViInt3> GetTransProvider()
	{
		if(_transProvider == null)
		{
			_transProvider = new ViSimpleProvider<ViInt3>(_translate);
		}

		return _transProvider;
	}
}


public class ViDurationMotorInterface : ViMotorInterface
{
	protected int _duration;

	public int Duration
	{
		get
		{
			return _duration;
		}
		set
		{
			_duration = value;
		}
	}

	public override bool _Update(int deltaTime)
	{
		ViInt3 end = _target.Value;

		ViInt3 dir = end - _translate;
		_distance = dir.magnitude2D;

		// Speed is recomputed each step as remaining distance over remaining time, and the +10
		// keeps the divisor positive as duration nears zero. For example, 50000 over 400 gives
		// about 121, so the motor moves; at 100 or less it only waits for the final snap.
		_speed = ViIntMath.Divide(_distance + 10, _duration + 10);

		if(_speed > 100)
		{
			_Update(deltaTime, end);

			// Unlike the base step there is no /1000 here, so hooks must give velocity per unit of
			// deltaTime.
			_iterMoved = _velocity * deltaTime;

			_translate += _iterMoved;

			if(_transProvider != null)
			{
				_transProvider.SetValue(_translate);
			}
		}
		else
		{
			_iterMoved = ViInt3.zero;
		}

		_duration -= deltaTime;

		if(_duration <= 10)
		{
			_iterMoved = end - _translate;
			_translate = end;

			if(_transProvider != null)
			{
				_transProvider.SetValue(_translate);
			}

			return true;
		}

		return false;
	}
}
