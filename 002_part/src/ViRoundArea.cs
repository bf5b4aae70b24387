/*
 * Tests a point against a circle or ring. The squared distance is first checked against the padded
 * _radius2 and the inner radius, and then the square-rooted distance is compared with the radius
 * plus the body radius.
 */
using UnityEngine;

public class ViRoundArea : ViAreaInterface
{
	public ViRoundArea(int x, int z, int radius, int innerRadius )
	{
		SetRadius(radius, innerRadius);
		PosProvider = new ViSimpleProvider<ViInt3>( new ViInt3( x, 0, z ));
	}

	public ViRoundArea(ViProvider<ViInt3> posProvider, int radius, int innerRadius )
	{
		SetRadius(radius, innerRadius);
		PosProvider = posProvider;
	}
	
	override public bool InArea(ref ViInt3 pos, int bodyRadius)
	{
		long distance2 = ViMath2D.Length2( Position, pos );
		// The outer bound is strict and the inner bound inclusive. For example, radius 1000 with
		// body 300 at distance 1200: 1,440,000 is less than 12,250,000, then 1200 is less than
		// 1300, so the point is inside.
		var res = (distance2 < _radius2 && distance2 >= _innerRadius2);
		if(res)
		{
			int checkRadius = ViIntMath.Sqrt(distance2);
			return ( checkRadius < _radius+bodyRadius);
		}
		return false;
	}

	override public bool InArea(ref ViInt3 center, ref ViInt3 pos, int bodyRadius)
	{
		long distance2 = ViMath2D.Length2( pos, center );
		var res = (distance2 < _radius2 && distance2 >= _innerRadius2);
		
		if(res)
		{
			int checkRadius = ViIntMath.Sqrt(distance2);
			return ( checkRadius < _radius+bodyRadius);
		}
		return false;
	}
}
