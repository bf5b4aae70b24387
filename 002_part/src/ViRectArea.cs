/*
 * Runs the same oriented rectangle test as ViProbeRectArea, except that the forward limit is
 * _front alone. Only the sideways limit grows with the body radius, so a large body just beyond
 * the front edge is rejected here but could pass the probe variant.
 */
using UnityEngine;

public class ViRectArea : ViAreaInterface
{
	public ViRectArea(int x, int z, int front, int halfWidth, int innerRadius)
	{
		_front = front;
		_halfWidth = halfWidth;
		long halfWidthWithBody = halfWidth + ViAreaInterface.BodyRadiusMax;
		_halfWidth2 = halfWidthWithBody * halfWidthWithBody;
		SetRadius(ViMathDefine.Max(front, halfWidth), innerRadius);
		PosProvider = new ViSimpleProvider<ViInt3>( new ViInt3( x, 0, z ));
	}

	public ViRectArea(ViProvider<ViInt3> posProvider, int front, int halfWidth, int innerRadius)
	{
		_front = front;
		_halfWidth = halfWidth;
		long halfWidthWithBody = halfWidth + ViAreaInterface.BodyRadiusMax;
		_halfWidth2 = halfWidthWithBody * halfWidthWithBody;
		SetRadius(ViMathDefine.Max(front, halfWidth), innerRadius);
		PosProvider = posProvider;
	}

	/// <summary>
	/// Returns _front, not the maximum that SetRadius received.
	/// </summary>
	public override int Radius
	{
		get
		{
			return _front;
		}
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
		ViGeographicObject.RotateY( angle, out _direction );
	}

	public override bool InArea(ref ViInt3 center, ref ViInt3 pos, int bodyRadius)
	{
		// A point exactly at the center returns true before any limit is checked.
		ViInt3 relative = pos - center;
		if( relative == ViInt3.zero)
		{
			return true;
		}
		
		// Dividing by 1000 offsets the scale of _direction. For example, direction (0,0,1000) and
		// offset (200,0,-800) give dot -800, which is within a front of 1000 because Abs is used.
		long dot = ViIntMath.Divide( ViInt3.DotXZLong( ref relative, ref _direction ), 1000 );
		if( ViMathDefine.Abs(dot) > _front )
		{
			return false;
		}
		
		var proj = ViIntMath.Divide(_direction, dot, 1000);
		var ortho = relative - proj;
		
		long ortho2 = ortho.sqrMagnitudeLong2D;
		// The square comparison uses a half width padded by BodyRadiusMax, and the inner radius
		// limits the sideways distance only.
		var res = ( ortho2 <= _halfWidth2 && ortho2 >= _innerRadius2);
		if( res )
		{
			int checkRadius = ViIntMath.Sqrt(ortho2);
			// The square root gives the precise sideways distance. With half width 500 and body
			// radius 100, a sideways 550 passes because 550 is less than 600.
			return (checkRadius < _halfWidth + bodyRadius);
		}
		return false;
	}

	public override bool InArea(ref ViInt3 pos, int bodyRadius)
	{
		ViInt3 relative = pos - Position;
		if( relative == ViInt3.zero)
		{
			return true;
		}

		long dot = ViIntMath.Divide( ViInt3.DotXZLong( ref relative, ref _direction ), 1000 );
		if( ViMathDefine.Abs(dot) > _front )
		{
			return false;
		}
		
		var proj = ViIntMath.Divide(_direction, dot, 1000);
		var ortho = relative - proj;

		long ortho2 = ortho.sqrMagnitudeLong2D;
		var res = ( ortho2 <= _halfWidth2 && ortho2 >= _innerRadius2);
		if( res )
		{
			int checkRadius = ViIntMath.Sqrt(ortho2);
			return (checkRadius < _halfWidth + bodyRadius);
		}
		return false;
	}

	public int _angle;
	public ViInt3 _direction;
	public int _front;
	public int _halfWidth;
	public long _halfWidth2;
}
