/*
 * Two helpers turn a current angle toward a target angle one update at a time, passing every
 * stored angle through ViAngle.Normalize. Each takes the normalized difference to the target and
 * steps in its sign. When the remaining gap is smaller than the step, it snaps straight onto the
 * target. AngleCursor1 uses a constant rate with float seconds, while AngleCursor2 uses a stored
 * speed with an integer time converted by ViInt.Convert. Update returns false only when the target
 * already equals the current angle.
 */
using System;

// 这个角度插值器，当每次更新系统差量时间时，角度朝着目标角度移动一个固定恒定的值，并且方向正比于当前角度与目标角度的先进方向
public class AngleCursor1
{
    #region [ Data Member ]

    private float _curDiretion = 0.0f;
    private float _rotSpd = 10.0f;

    #endregion

    #region [ Interface ]

    public float Direction
    {
        get
        {
            return _curDiretion;
        }
        set
        {
            _curDiretion = value;
            ViAngle.Normalize(ref _curDiretion);
        }
    }

    public float RotSpd
    {
        get
        {
            return _rotSpd;
        }
        set
        {
            // Negative values are mirrored and small ones are raised; for example, -0.5 becomes 1
            // and -20 becomes 20.
            _rotSpd = ViMathDefine.Max(1.0f, Math.Abs(value));
        }
    }

    public bool Update(float deltaTime, float newDir)
    {
        // 说明目标角度还没有更新
        if (newDir == _curDiretion)
        {
            return false;
        }

        // 根据偏转速度计算这一次采样朝着目标角度转动的角度
        float valSpd = deltaTime * _rotSpd;

        // 根据目标角度于当前角度的偏角以及偏转方向计算得出偏转方向
        float rateVal = newDir - _curDiretion;
        ViAngle.Normalize(ref rateVal);
        // For example, deltaTime 0.1 and rate 10 give a step of 1. A gap of 0.4 snaps onto the
        // target, while a gap of -2 moves the angle by -1.
        if (Math.Abs(rateVal) < valSpd)
        {
            _curDiretion = newDir;
        }
        else
        {
            _curDiretion = _curDiretion + valSpd * ViMathDefine.Sign(rateVal);
        }

        ViAngle.Normalize(ref _curDiretion);
        return true;
    }


    #endregion
}

// 这个角度差值器以当前角速度朝向目标角度进行移动
public class AngleCursor2
{
    #region [ Data Member ]

    private float _curDiretion;
    private float _currentSpeed;
    private float _accelerate = 2.0f;        //角速度的调整
    private float _maxSpeed = 10.0f;

    #endregion

    public AngleCursor2()
    {
        SetSample(3.14f, 0.12f);
    }

    #region [ Interface ]

    /// <summary>
    /// //自己当前最新的速度
    /// </summary>
	public float CurrentSpeed 
    {
		get 
        {
			return _currentSpeed;
		}
	}

    public float Direction
    {
        get
        {
            return _curDiretion;
        }
        set
        {
            _curDiretion = value;
            ViAngle.Normalize(ref _curDiretion);
        }
    }

    public float Accelerate
    {
        get
        {
            return _accelerate;
        }
        set
        {
            _accelerate = Math.Abs(value);
        }
    }

    public float MaxSpeed
    {
        get
        {
            return _maxSpeed;
        }
        set
        {
            _maxSpeed = Math.Abs(value);
        }
    }

    public bool Update(int deltaTime, float newDir)
    {
        ViAngle.Normalize(ref newDir);
        float v = ViInt.Convert(deltaTime);
        float rateVal = newDir - _curDiretion;
        if (rateVal == 0)
        {
            return false;
        }
        else
        {
            ViAngle.Normalize(ref rateVal);
            float tmpVal = 0f;
            // Only the sign of the stored speed changes to follow the direction; its magnitude
            // stays as it was set.
            if (rateVal > 0)
            {
                _currentSpeed = Math.Abs(_currentSpeed);
                tmpVal = _currentSpeed * v;
            }
            else
            {
                _currentSpeed = -Math.Abs(_currentSpeed);
                tmpVal = _currentSpeed * v;
            }


            if (Math.Abs(rateVal) < Math.Abs(tmpVal))
            {
                _curDiretion = newDir;
            }
            else
            {
                _curDiretion = _curDiretion + tmpVal;
            }

            ViAngle.Normalize(ref _curDiretion);
            return true;
        }
    }

    public void SetSpeed(int speed)
    {
        // The integer speed goes through ViInt.Convert, the same conversion Update applies to
        // deltaTime.
        _currentSpeed = ViInt.Convert(speed);
    }

    public void SetSample(float distance, float duration)
    {
        // Speed is distance over duration; for example, the constructor's 3.14 over 0.12 gives
        // about 26.17 per unit of converted time.
        _currentSpeed = distance / duration;
    }
    #endregion
}
