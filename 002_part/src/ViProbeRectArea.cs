/*
 * Tests a point against a rectangle that turns with a facing, in the XZ plane. The offset from the
 * center is split into a forward part along _direction and a sideways remainder. The forward part
 * must lie within _front ahead or behind, and the sideways distance within _halfWidth; both limits
 * grow with the body radius. SetAngle sets the facing, and both InArea overloads run the same
 * steps.
 */
using UnityEngine;

public class ViProbeRectArea : ViAreaInterface
{
	public ViProbeRectArea(int x, int z, int front, int halfWidth, int innerRadius)
	{
		_front = front;
		_halfWidth = halfWidth;
		long halfWidthWithBody = halfWidth + ViAreaInterface.BodyRadiusMax;
		_halfWidth2 = halfWidthWithBody * halfWidthWithBody;
		SetRadius(ViMathDefine.Max(front, halfWidth), innerRadius);
		PosProvider = new ViSimpleProvider<ViInt3>( new ViInt3( x, 0, z ));
	}

	public ViProbeRectArea(ViProvider<ViInt3> posProvider, int front, int halfWidth, int innerRadius)
	{
		_front = front;
		_halfWidth = halfWidth;
		long halfWidthWithBody = halfWidth + ViAreaInterface.BodyRadiusMax;
		_halfWidth2 = halfWidthWithBody * halfWidthWithBody;
		SetRadius(ViMathDefine.Max(front, halfWidth), innerRadius);
		PosProvider = posProvider;
	}
	
	/// <summary>
	/// Reports _front, whereas SetRadius was given the larger of front and half width.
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
		ViInt3 relative = pos - center;
		// A zero offset counts as inside, even when an inner radius is set.
		if( relative == ViInt3.zero)
		{
			return true;
		}
		
		// Results are divided by 1000 to match the scale of _direction. For example, direction
		// (1000,0,0) and offset (3000,0,400) give dot 3000, projection (3000,0,0) and sideways
		// (0,0,400).
		long dot = ViIntMath.Divide( ViInt3.DotXZLong( ref relative, ref _direction ), 1000 );
		if( ViMathDefine.Abs(dot) > _front + bodyRadius)
		{
			return false;
		}

		var proj = ViIntMath.Divide(_direction, dot, 1000);
		var ortho = relative - proj;
		
		long ortho2 = ortho.sqrMagnitudeLong2D;
		// _halfWidth2 is padded by BodyRadiusMax as a cheap pre-check. The inner radius is
		// compared with the sideways distance, so it cuts out a strip along the center line rather
		// than a circle.
		var res = ( ortho2 <= _halfWidth2 && ortho2 >= _innerRadius2);
		if( res )
		{
			// Exact check: with half width 500 and body radius 0, the sideways 400 above gives a
			// square root of 400, which is less than 500, so the point is inside.
			int checkRadius = ViIntMath.Sqrt(ortho2);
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
		if( ViMathDefine.Abs(dot) > _front + bodyRadius )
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
