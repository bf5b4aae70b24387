/*
 * Camera position provider that follows a target position read through a provider. Each Update
 * copies the target into the look-at point and places the camera at a fixed local offset from it.
 * Distance is clamped between the inner config's distance plus 1.5 and the outer config's
 * distance. The minimum-distance callback fires when the distance enters or leaves that lower
 * bound. The current config is a blend of the inner and outer configs, and only its Field is read
 * here.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Cursor Camera.
/// </summary>
public class CursorCamera : CameraPosDirInterface
{
	/// <summary>
	/// Invoked with true when the distance reaches its minimum (the inf distance plus 1.5), and
	/// with false when it leaves it.
	/// </summary>
	public delegate void MinimumCameraDistanceCallback(bool enter);
	public MinimumCameraDistanceCallback minimumCameraDistanceCallback;

	private ViProvider<ViInt3> _target;							//目标:位置

	private ViVector3 _targetPos = ViVector3.ZERO;				//目标:位置
	private ViVector3Interpolation _targetPosSmooth = new ViVector3Interpolation();//目标:位置,插值(摄像机平滑)
	public ViPriorityValue<float> FieldEx = new ViPriorityValue<float>(0);	//视野的外部增量
	
	private ViVector3 _worldPos; 			//世界位置
	private ViVector3 _localPos;			//本地位置
	private ViVector3 _height = ViVector3.ZERO;

	private float _yaw;						//水平旋转
	private float _distance;        		//距离(相对于目标位置的距离)
	
	public static ViConstValue<float> VALUE_CameraMaxSpeed = new ViConstValue<float>("CameraMaxSpeed", 10);
	public static ViConstValue<float> VALUE_CameraAccelerate = new ViConstValue<float>("CameraAccelerate", 10);
	public static ViConstValue<float> VALUE_CameraSmoothSpeedHeightScale = new ViConstValue<float>("CameraSmoothSpeedHeightScale", 0.1f);
	private CameraDistance _horizDistance = new CameraDistance();

	/// <summary>
	/// 配置参数结构
	/// </summary>
	public struct ConfigStruct
	{
		public float Pitch;			//俯仰
		public float Field;         //视野
		public float Height;    	//高度
		public float Distance;    	//距离

		/// <summary>
		/// Blends Pitch, Field and Height linearly from inf at progress 0 to sup at progress 1. For
		/// example, pitches 20 and 58 at progress 0.5 give 39. Distance stays zero in the result.
		/// </summary>
		public static void Lerp(ConfigStruct inf, ConfigStruct sup, float progress, out ConfigStruct value)
		{
			value = new ConfigStruct();			
			float progress2 = 1 - progress;
			value.Pitch = (inf.Pitch * progress2) + (sup.Pitch * progress);
			value.Field = (inf.Field * progress2) + (sup.Field * progress);
			value.Height = (inf.Height * progress2) + (sup.Height * progress);
		}
	}

	private ConfigStruct _inf;
	private ConfigStruct _sup;
	private ConfigStruct _current;
	
	// Constructor
	public CursorCamera(ViProvider<ViInt3> target)
	{
		SetTarget(target);
		_horizDistance.StopAt(Distance);
		_horizDistance.MaxSpeed = VALUE_CameraMaxSpeed;
		_horizDistance.Accelerate = VALUE_CameraAccelerate;

		_inf.Pitch = 20;
		_inf.Field = 55;
		_inf.Height = 1.0f;
		_inf.Distance = 1;

		_sup.Pitch = 58;
		_sup.Field = 55;
		_sup.Height = -1.0f;
		_sup.Distance = 10;

		// With inner distance 1 and outer distance 10, the setter clamps to the range 2.5..10, so
		// the camera starts at 10.
		Distance = _sup.Distance;

		_localPos = new ViVector3(0, 0, 1);
		// Progress 0 takes the inner config, so the current pitch starts at 20 and the field at
		// 55.
		ConfigStruct.Lerp(_inf, _sup, 0, out _current);	
	}

	/// <summary>
	///  设置摄像机区域!
	/// </summary>
	public void Set(ConfigStruct inf, ConfigStruct sup)
	{
		_inf = inf;
		_sup = sup;

		// Resets the distance to the new outer bound and stops the horizontal distance tracker at
		// that value.
		Distance = sup.Distance;
		_horizDistance.StopAt(_distance);
	}

	// Position
	public ViVector3 Position { get { return _worldPos; } }
	// LookAt
	public ViVector3 LookAt { get { return _targetPos + _height; } }
	// Distance
	public float Distance
	{
		get { return _distance; }
		set 
		{
			// Records whether the old distance sat exactly on the lower bound, so the callback
			// fires only when that state changes.
			bool isOldMin = _distance == _inf.Distance + 1.5f;
			// For example, with inner distance 1 and outer distance 10, setting 0 gives 2.5 and
			// setting 20 gives 10.
			_distance = ViMathDefine.Clamp(value, _inf.Distance+1.5f, _sup.Distance);

			if (null != minimumCameraDistanceCallback)
			{
				if (isOldMin && _distance != _inf.Distance + 1.5f)
				{
					minimumCameraDistanceCallback(false);
				}
				else if (!isOldMin && _distance == _inf.Distance + 1.5f)
				{
					minimumCameraDistanceCallback(true);
				}
			}
		}
	}

	private void LeaveInfDistance()
	{

	}

	private void EnterInfDistance()
	{
	}
	/// <summary>
	/// Gets or sets the yaw.
	/// </summary>
	/// <value>The yaw.</value>
	public float Yaw { get { return _yaw; } set { _yaw = value; ViAngle.Normalize(ref _yaw); } }
	/// <summary>
	/// Adds FieldEx's current value to the blended field.
	/// </summary>
	public float Field { get { return _current.Field + FieldEx.Value; } }
	public CameraDistance CameraDitance { get { return _horizDistance; } }
	public ConfigStruct Inf { get { return _inf; } }
	public ConfigStruct Sup { get { return _sup; } }
	
	public void SetTarget(ViProvider<ViInt3> target)
	{
		_target = target;

		// Resets the smoothing interpolator to the new target's current position.
		ViVector3 target3 = (ViVector3)_target.Value;
		_targetPosSmooth.StopAt(target3);
	}

	public void StartSmooth(float distance, float duration1, float duration2)
	{
		// Resets the interpolator to the target's current position, then sets its sample from
		// distance and duration1.
		ViVector3 target3 = (ViVector3)_target.Value;
		_targetPosSmooth.StopAt(target3);
		_targetPosSmooth.SetSample(distance, duration1);
	}

	/// <summary>
	/// 更新摄像机
	/// </summary>
	/// <param name="deltaTime">Delta time.</param>
	public void Update(float deltaTime)
	{
	    // Reads the target provider every frame, and Position is the target plus the local offset
	    // (0,0,1) set in the constructor. For example, a target at (5,0,3) puts the camera at
	    // (5,0,4).
	    _targetPos = (ViVector3)_target.Value;
	    _worldPos = (ViVector3)_target.Value + _localPos;       
	}	
}
