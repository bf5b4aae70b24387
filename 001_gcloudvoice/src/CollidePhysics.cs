/*
 * Keeps a body drifting along a collision direction once its route has finished. OnUpdateCollide
 * sets that direction, or zero when there is no collision. When the route has ended, Update moves
 * the position along that direction by an amount scaled as deltaTime*12*Speed/10000000. Otherwise
 * it advances the route through OnTick and applies the same yaw and arrival steps as the base
 * body, but without the MoveFinish event.
 */
using UnityEngine;

public class CollidePhysics : BodyPhysics
{
	#region CollideInfo

	#endregion

	#region Value
	private ViInt3 _direction = new ViInt3();
	#endregion

	#region Function
	public override void Update( int deltaTime )
	{
		if ( Route.IsEnd( ) )
		{
			ViInt3 addPosition = _direction*(deltaTime * 12 * (short)Speed) / 10000000;
			_UpdatePosition(_posProvider.Value + addPosition);

			// Keeps the route's current position in step with the drift.
			Route.Data._currentPos = _posProvider.Value;
			return;
		}
		Route.OnTick( deltaTime, Speed, _direction );
		_UpdatePosition( Route.Position );
		if ( _updateYaw )
		{
			ViAngle currentAngle = new ViAngle( ViGeographicObject.AngleInt( Route.Direction ) );
			_yawProvider.SetValue( currentAngle );
		}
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
		}
	}

	public void OnUpdateCollide( bool isCollide ,ViInt3 dir )
	{
		_direction = dir;
		if ( !isCollide )
		{
			_direction = ViInt3.zero;
		}
	}

	public override void Destroy( )
	{
		base.Destroy( );
	}

	public void SetSpeed()
	{
	}
	#endregion
}
