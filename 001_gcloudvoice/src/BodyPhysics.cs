/*
 * Moves a body along a route one tick at a time and publishes its position and heading through
 * providers that other code can read. MoveTo fills the route and starts it from the current
 * position. Update then advances the route by deltaTime at Speed plus ExtraSpeed, writes the new
 * position and, while yaw tracking is on, sets the route direction as the yaw. A yaw asked for by
 * SetYaw while the route is running is held back and applied on the tick the route ends, along
 * with the arrival callback and the MoveFinish event.
 */
using UnityEngine;
using System.Collections.Generic;


public class BodyPhysics : ViDeletableInterface
{
    public delegate void DeleGetDest();
	public DeleGetDest CallbackGetDest = null;
	public EventHandler eventHandler = null;

    /// <summary>
    /// Added to Speed on each tick; it may be negative, and only the sum is clamped at zero in
    /// Update.
    /// </summary>
    int _extraSpeed = 0;

	#region CollideInfo

	#endregion

	#region Value
	protected ViSimpleProvider<ViAngle> _yawProvider = new ViSimpleProvider<ViAngle>( );
	/// <summary>
	/// Yaw held back by SetYaw while a route is running. Update applies and clears it on arrival,
	/// and BreakMove clears it.
	/// </summary>
	protected ViActiveValue<int> _delayYaw = new ViActiveValue<int>( );
	protected ViSimpleProvider<ViInt3> _posProvider = new ViSimpleProvider<ViInt3>( );
	protected ViRoute _moveRoute = new ViRoute( );
	protected ViAngle _dir = new ViAngle( );
	protected int _moveSpeed = 400;
	protected bool _updateYaw = true;

	public int Speed
	{
		set
		{ 
			// Negative values clamp to 0, so Speed never goes below zero; ExtraSpeed has no such
			// clamp.
			_moveSpeed = ViMathDefine.Max(value,0);
		}
		get
		{ 
			return _moveSpeed;
		}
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
	}

	public int Yaw
	{
		get
		{
            return _yawProvider.Value.Value;
		}
	}

	public ViSimpleProvider<ViAngle> YawProvider
	{
		get
		{
			return _yawProvider;
		}
	}

	public ViRoute Route
	{
		get
		{
			return _moveRoute;
		}
	}

	public bool UpdateYaw
	{
		get
		{
			return _updateYaw;
		}
	}

    public int ExtraSpeed
    {
        get
        {
            return _extraSpeed;
        }

        set
        {
            _extraSpeed = value;
        }
    }
	#endregion

	#region Function
	public virtual void Destroy( )
	{
		CallbackGetDest = null;
		eventHandler = null;
	}

	public virtual void Update( int deltaTime )
	{
		if ( !Route.Active )
		{
			return;
		}
		if ( Route.IsEnd( ) )
		{
			return;
		}
        // Speed 400 with ExtraSpeed -500 gives max(0, -100) = 0, so the route gets speed 0 and not
        // a negative value.
        int LogicSpeed = ViMathDefine.Max( 0, Speed + ExtraSpeed );

        Route.Update( deltaTime, LogicSpeed );
		_UpdatePosition( Route.Position );
		if ( _updateYaw )
		{
			ViAngle currentAngle = new ViAngle( ViGeographicObject.AngleInt( Route.Direction ) ) ;
			_yawProvider.SetValue(currentAngle);
		}
		// IsEnd is checked again after the step so arrival work runs on the tick the route ends.
		// On later ticks the early return above keeps it from running again.
		if ( Route.IsEnd( ) )
		{
			int yaw = this.Yaw;
			if ( _delayYaw.GetValue( out yaw ) )
			{
				_yawProvider.SetValue( new ViAngle( yaw ) );
				_delayYaw.Clear( );
			}
			if ( CallbackGetDest != null )
			{
				CallbackGetDest( );
			}

            if (eventHandler != null)
            {
                eventHandler.Notify(EventDefine.MoveFinish, null);
            }
		}
	}

	public void SetUpdateYaw( bool b )
	{
		_updateYaw = b;
	}

	/// <summary>
	/// While tracking is off the request is dropped. While a route is running it is deferred until
	/// arrival, because Update would otherwise overwrite it with the route direction on each tick.
	/// </summary>
	public void SetYaw( int yaw )
	{
		if ( !_updateYaw )
		{
			return;
		}
		if ( !_moveRoute.IsEnd( ) )
		{
			_delayYaw.Set( yaw );
		}
		else
		{
			_delayYaw.Clear( );
			_yawProvider.SetValue( new ViAngle( yaw ) );
		}
	}

	/// <summary>
	/// Applies the yaw at once, even when tracking is off or a route is running, and then sets
	/// tracking for later ticks.
	/// </summary>
	public void SetYaw( int yaw , bool update )
	{
		_yawProvider.SetValue( new ViAngle( yaw ) );
		_updateYaw = update;
	}

	public void SetPos( ViInt3 pos )
	{
		BreakMove( );
		_UpdatePosition( pos );
	}

	public void SetPos( ViInt3 pos , int yaw )
	{
		BreakMove( );
		_UpdatePosition( pos );
		// Follows the tracking flag, so with tracking off only the position changes.
		if ( UpdateYaw )
		{
			_yawProvider.SetValue( new ViAngle( yaw ) );
		}

	}

	/// <summary>
	/// BreakMove resets the route and drops a pending yaw before the new target is appended and
	/// started from the current position. With tracking on, the heading turns to the route
	/// direction at once and not on the next tick.
	/// </summary>
	public void MoveTo( ViInt3 pos )
	{
		BreakMove( );
		Route.Reset( );
		Route.Append( pos );
		Route.Start( Position );
        if ( _updateYaw )
		{
			_dir.SetValue( ViGeographicObject.AngleInt( Route.Direction ) );
			_yawProvider.SetValue( _dir );
		}
	}

    public void MoveTo(List<ViInt3> posList)
	{
		BreakMove( );
		Route.Reset( );
		Route.Append( posList );
		Route.Start( Position );
		if ( _updateYaw )
		{
			_dir.SetValue( ViGeographicObject.AngleInt( Route.Direction ) );
			_yawProvider.SetValue( _dir );
		}
	}

    /// <summary>
    /// Same as the overloads above, but the arrive and flee radii and the arrive-position provider
    /// are set on the route before Append and Start.
    /// </summary>
    public void MoveTo(List<ViInt3> posList, ViProvider<ViInt3> posProvider, int arriveRadius, int fleeRadius)
    {
        BreakMove();
        Route.Reset();
        Route.ArriveRadius = arriveRadius;
        Route.FleeRadius = fleeRadius;
        Route.ArrivePosProvider = posProvider;
        Route.Append(posList);
        Route.Start(Position);
        if (_updateYaw)
        {
            _dir.SetValue(ViGeographicObject.AngleInt(Route.Direction));
            _yawProvider.SetValue(_dir);
        }
    }

	/// <summary>
	/// Leaves the route Active, so the Active check at the top of Update passes once a new route
	/// has been appended.
	/// </summary>
	public void BreakMove( )
	{
		_delayYaw.Clear( );
		Route.Reset( );
		_moveRoute.Active = true;
	}

	public void _UpdatePosition( ViInt3 pos )
	{
		_posProvider.SetValue( pos );
	}

	/// <summary>
	/// Takes the other body's route state, base speed, delayed yaw, providers, callback and
	/// handler. ExtraSpeed and the tracking flag keep their own values. The other body's callback
	/// and handler are then cleared, so only this body calls them.
	/// </summary>
	public void Synchro( BodyPhysics physics )
	{
		this.Route.Synchro( physics.Route );
		this._moveSpeed = physics._moveSpeed;
		this._delayYaw =  physics._delayYaw;
		this._posProvider = physics._posProvider;
		this._yawProvider = physics._yawProvider;
		this.CallbackGetDest = physics.CallbackGetDest;
		this.eventHandler = physics.eventHandler;

        physics.eventHandler = null;
		physics.CallbackGetDest = null;
	}
	#endregion
};
