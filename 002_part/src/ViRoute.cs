using System.Collections.Generic;

/// <summary>
/// Moves a position along way points on the ground at a given speed (logic units per second,
/// time in milliseconds), integer math only. With an arrive target the route also ends once the
/// target is within ArriveRadius, or farther than FleeRadius.
/// </summary>
public class ViRoute : ViRouteInterface
{
	private static ViRouteAlloc<ViRouteNode> _alloc = new ViRouteAlloc<ViRouteNode>();

	private RouteData _data = new RouteData();
	private bool _active = true;

	public ViRoute()
	{
		_data.Reset();
	}

	public RouteData Data { get { return _data; } }
	public bool Active { get { return _active; } set { _active = value; } }
	public ViInt3 Position { get { return _data._currentPos; } }
	public ViInt3 Direction { get { return _data._dir; } }
	public int ArriveRadius { get { return _data._arriveRadius; } set { _data._arriveRadius = value; } }
	public int FleeRadius { get { return _data._fleeRadius; } set { _data._fleeRadius = value; } }
	public ViProvider<ViInt3> ArrivePosProvider { get { return _data._arrivePos; } set { _data._arrivePos = value; } }

	public static long GetLength(ViInt3 start, List<ViInt3> posList)
	{
		long length = 0;
		ViInt3 from = start;
		foreach (ViInt3 pos in posList)
		{
			length += ViMath2D.Length(from, pos);
			from = pos;
		}
		return length;
	}

	public bool IsEnd()
	{
		return _data._nextNode == null;
	}

	/// <summary>
	/// Drops the way points and the arrive target.
	/// </summary>
	public void Reset()
	{
		_alloc.Delete(_data._nodes);
		_data.Reset();
	}

	public void Append(ViInt3 pos)
	{
		ViDoubleLinkNode2<ViRouteNode> node = _alloc.New();
		node.Data.Position = pos;
		_data._nodes.PushBack(node);
	}

	public void Append(List<ViInt3> posList)
	{
		foreach (ViInt3 pos in posList)
		{
			Append(pos);
		}
	}

	/// <summary>
	/// Starts from pos toward the first way point.
	/// </summary>
	public void Start(ViInt3 pos)
	{
		_data._currentPos = pos;
		_data.ClearState();
		_NextNode();
	}

	public void Update(int deltaTime, int speed)
	{
		if (IsEnd() || _CheckArrive())
		{
			return;
		}
		long move = (long)speed * deltaTime / 1000;
		while (_data._nextNode != null)
		{
			ViInt3 target = _data._nextNode.Position;
			int dist = ViMath2D.Length(_data._currentPos, target);
			if (move >= dist)
			{
				move -= dist;
				_data._prePos = _data._currentPos;
				_data._currentPos = target;
				ViDoubleLinkNode2<ViRouteNode> reached = _data._nodes.GetHead();
				reached.Detach();
				_alloc.Delete(reached);
				_NextNode();
			}
			else
			{
				_data._currentPos += ViIntMath.Divide(_data._dir, move, 1000);
				break;
			}
		}
		_CheckArrive();
	}

	/// <summary>
	/// Update for a body that is pushed by a collision: the push direction (length 1000) is added
	/// to the step along the route.
	/// </summary>
	public void OnTick(int deltaTime, int speed, ViInt3 collideDir)
	{
		Update(deltaTime, speed);
		if (collideDir != ViInt3.zero && !IsEnd())
		{
			_data._currentPos += ViIntMath.Divide(collideDir, (long)speed * deltaTime, 1000000);
			_UpdateDir();
		}
	}

	/// <summary>
	/// Takes over the way points and the state of another route, which is left empty.
	/// </summary>
	public void Synchro(ViRoute other)
	{
		Reset();
		_data._nodes.PushBack(other._data._nodes);
		_data._currentPos = other._data._currentPos;
		_data._prePos = other._data._prePos;
		_data._nextNode = other._data._nextNode;
		_data._dir = other._data._dir;
		_data._arriveRadius = other._data._arriveRadius;
		_data._fleeRadius = other._data._fleeRadius;
		_data._arrivePos = other._data._arrivePos;
		_active = other._active;
		other._data.Reset();
	}

	private void _NextNode()
	{
		_data._nextNode = _data._nodes.IsEmpty() ? null : _data._nodes.GetHead().Data;
		_UpdateDir();
	}

	private void _UpdateDir()
	{
		if (_data._nextNode == null)
		{
			return;
		}
		ViInt3 dir = _data._nextNode.Position - _data._currentPos;
		dir.y = 0;
		if (dir != ViInt3.zero)
		{
			dir.Normalize();
			_data._dir = dir;
		}
	}

	// Ends the route when the arrive target is reached or has fled.
	private bool _CheckArrive()
	{
		if (_data._arrivePos == null)
		{
			return false;
		}
		int dist = ViMath2D.Length(_data._currentPos, _data._arrivePos.Value);
		if (dist <= _data._arriveRadius || dist > _data._fleeRadius)
		{
			_alloc.Delete(_data._nodes);
			_data._nextNode = null;
			return true;
		}
		return false;
	}
}
