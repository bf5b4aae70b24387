/*
 * Tests a point against a pie slice: it must lie within the radius and inner-radius band, and its
 * bearing from the center must fall between two angles. The relative bounds are set by
 * SetAngle(inf, sup) and become world bounds once SetAngle(int) adds the facing. The distance
 * checks mirror ViRoundArea.
 */
using UnityEngine;

public class ViSectorArea : ViAreaInterface
{
	public ViSectorArea(int x, int z, int radius, int angleInf, int angleSup, int innerRadius )
	{
		SetRadius(radius, innerRadius);
		// Only the relative bounds are set here. _dirAngleInf and _dirAngleSup stay zero until
		// SetAngle(int) is called, so the angle test needs that call after this one.
		SetAngle( angleInf, angleSup );
		PosProvider = new ViSimpleProvider<ViInt3>( new ViInt3( x, 0, z ));
	}

	public ViSectorArea(ViProvider<ViInt3> posProvider, int radius, int angleInf, int angleSup, int innerRadius )
	{
		SetRadius(radius, innerRadius);
		SetAngle( angleInf, angleSup );
		PosProvider = posProvider;
	}

	public override int GetAngle()
	{
		return _angle;
	}

	public override ViInt3 GetDir()
	{
		return _direction;
	}

	public override void SetAngle(int angle)
	{
		_angle = angle;
		ViAngle.Normalize( ref _angle);
		ViGeographicObject.RotateY( _angle, out _direction );

		// After normalizing, the upper bound is lifted by 360 when it falls below the lower bound.
		// This keeps the range contiguous across the wrap point.
		_dirAngleInf = _angleInf + angle;
		_dirAngleSup = _angleSup + angle;
		
		ViAngle.Normalize( ref _dirAngleInf );
		ViAngle.Normalize( ref _dirAngleSup );

		if( _dirAngleInf > _dirAngleSup )
		{
			_dirAngleSup += 360;
		}
	}

	public void SetAngle(int angleInf, int angleSup)
	{
		_angleInf = angleInf;
		_angleSup = angleSup;

		ViAngle.Normalize( ref _angleInf );
		ViAngle.Normalize( ref _angleSup );

		// For example, inf 300 and sup 60 become 300 to 420, so the slice covers the turn through
		// 0. If inf equals sup, the range is empty.
		if( _angleInf > _angleSup )
		{
			_angleSup += 360;
		}
	}

	public override bool InArea(ref ViInt3 center, ref ViInt3 pos, int bodyRadius)
	{
		int angleInt = ViGeographicObject.AngleInt(center, pos);
		// A bearing below the lower bound is moved up one turn to match the lifted range. With
		// bounds 300 to 420, a bearing of 30 becomes 390 and passes.
		if( angleInt < _dirAngleInf )
		{
			angleInt += 360;
		}

		long distance2 = ViMath2D.Length2( pos, center );
		bool res = ( distance2 < _radius2 && (angleInt >= _dirAngleInf) && (angleInt < _dirAngleSup) && (distance2 >= _innerRadius2) );
		if( res  )
		{
			int checkRadius = ViIntMath.Sqrt(distance2);
			return (checkRadius < _radius + bodyRadius);
		}
		return false;
	}

	public override bool InArea(ref ViInt3 pos, int bodyRadius)
	{
		int angleInt = ViGeographicObject.AngleInt(Position, pos);
		if( angleInt < _dirAngleInf )
		{
			angleInt += 360;
		}
		
		long distance2 = ViMath2D.Length2( pos, Position );
		var res = ( distance2 < _radius2 && (angleInt >= _dirAngleInf) && (angleInt < _dirAngleSup) && (distance2 >= _innerRadius2) );
		if( res  )
		{
			int checkRadius = ViIntMath.Sqrt(distance2);
			return (checkRadius < _radius + bodyRadius);
		}
		return false;
	}

	protected int _angle;
	protected int _angleInf;
	protected int _angleSup;

	protected int _dirAngleInf;
	protected int _dirAngleSup;

	protected ViInt3 _direction;
}
