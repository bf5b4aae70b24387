/*
 * Base for integer hit-test shapes in the XZ plane. Each shape reads its center from a position
 * provider and answers InArea for a point plus a body radius; the overload with an explicit center
 * tests against that center instead.
 */
using UnityEngine;

public abstract class ViAreaInterface
{
	public static int BodyRadiusMax = 2500;

	public virtual int GetAngle()
	{
		return 0;
	}

	public virtual void SetAngle(int dir)
	{
	}
	
	public virtual ViInt3 GetDir()
	{
		return ViInt3.zero;
	}

	public ViInt3 Position
	{
		get
		{
			return _posProvider.Value;
		}
	}
	
	public ViProvider<ViInt3> PosProvider
	{
		get
		{
			return _posProvider;
		}
		set
		{
			_posProvider = value;
		}
	}

	public virtual int Radius
	{
		get
		{
			return _radius;
		}
	}

	public long Radius2
	{
		get
		{
			return _radius2;
		}
	}

	/// <summary>
	/// Pads the radius by BodyRadiusMax before squaring, so _radius2 is a loose pre-filter that
	/// lets through any body up to that size. For example, radius 1000 gives 3500² = 12,250,000.
	/// The inner radius is squared without padding.
	/// </summary>
	public void SetRadius(int radius, long innerRaidus)
	{
		_radius = radius;
		long radiusWithBody = radius + BodyRadiusMax;
		_radius2 = radiusWithBody * radiusWithBody;
		_innerRadius2 = innerRaidus * innerRaidus;
	}

	public abstract bool InArea(ref ViInt3 pos, int bodyRadius);
	public abstract bool InArea(ref ViInt3 center, ref ViInt3 pos, int bodyRadius);

	protected int _radius;
	protected long _radius2;
	protected long _innerRadius2;

	protected ViProvider<ViInt3> _posProvider;
}
