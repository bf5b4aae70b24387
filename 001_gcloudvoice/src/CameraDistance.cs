/*
 * Moves a scalar distance toward a target value on each Update, with bounded acceleration and top
 * speed, and brakes so that it stops on the target. Update must be called once per frame with the
 * frame time. StopAt jumps straight to a value. CameraPosDirNode is a separate plain holder for a
 * position-direction source with weight, name and active flag.
 */
using System;
using System.Linq;
using UnityEngine;
public class CameraPosDirNode
{
    public CameraPosDirInterface PosDir;
    public int Weight;
    public string Name;
    public bool Active;
}

public class CameraDistance
{
    private float _currentSpeed = 0;
    private float _currentDistance = 0;
    private float _accelerate = 2;
    private float _maxSpeed = 4;

    public float Accelerate
    {
        get
        {
            return _accelerate;
        }
        set
        {
            // Negative values are clamped to zero here and in MaxSpeed.
            _accelerate = Math.Max(0, value);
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
            _maxSpeed = Math.Max(0, value);
        }
    }

    public float Distance
    {
        get
        {
            return _currentDistance;
        }
    }

    public bool IsFiltering
    {
        get
        {
            // Speed is set to zero exactly when the target is reached or on StopAt, so this is
            // true only while the distance is still moving.
            return _currentSpeed != 0;
        }
    }

    public void Update(float desireDistance, float delatTime)
    {
        // If the delta is zero, nothing changes, not even the speed.
        float desireDistanceDelta = desireDistance - _currentDistance;
        if (desireDistanceDelta == 0)
        {
        }
        else if (desireDistanceDelta > 0)
        {
            float speed = _currentSpeed + _accelerate * delatTime;
            // sqrt(2·a·d) is the highest speed that braking at rate a can still bring to rest
            // within d. For example, with d = 0.01 and a = 2, the cap is 0.2.
            float deceleraSpeed = ViMathDefine.Sqrt(desireDistanceDelta * _accelerate * 2);

            // Speed grows by at most a·dt per call. From rest with a = 2 and dt = 0.1, the cap
            // gives 0.2, so the distance moves 0.02.
            _currentSpeed = ViMathDefine.Min(ViMathDefine.Min(speed, deceleraSpeed), _maxSpeed); 

            float distance = _currentSpeed * delatTime;
            _currentDistance += distance;
            if(_currentDistance >= desireDistance)
            {
                // An overshoot snaps to the target and zeroes the speed.
                _currentDistance = desireDistance;
                _currentSpeed = 0;
            }
        }
        else
        {
            float speed = _currentSpeed - _accelerate * delatTime;
            // This mirrors the rising case with negated signs, so speed is capped at -_maxSpeed
            // and at the braking limit.
            float deceleraSpeed = -ViMathDefine.Sqrt(-desireDistanceDelta * _accelerate * 2);
            _currentSpeed = ViMathDefine.Max(ViMathDefine.Max(speed, deceleraSpeed), -_maxSpeed);

            float distance = _currentSpeed * delatTime;
            _currentDistance += distance;
            if (_currentDistance <= desireDistance)
            {
                _currentDistance = desireDistance;
                _currentSpeed = 0;
            }
        }
    }

    public void StopAt(float fDistance)
    {
        _currentDistance = fDistance;
        _currentSpeed = 0;
    }
}
