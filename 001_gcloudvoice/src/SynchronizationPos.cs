/*
 * Each Update, sets a visual entity's ExtraSpeed so its shown position closes the gap to the
 * logical position along the move toward a destination. Start must be called first; End and a
 * small gap both reset ExtraSpeed to zero.
 */
using UnityEngine;

public class SynchronizationPos {

	bool _updated = false;

	ViProvider< ViInt3 > _logicPos = null;
	ViProvider< ViInt3 > _visualPos = null;
	static readonly long DeltaLength = 40000L;
	static readonly int MoveSpeedMax = 7500;
	VisualSpaceEntity _visualEntity = null;
	
	ViInt3 _destPos = ViInt3.zero;

    public void Start( ViProvider< ViInt3 > logicPos, ViProvider< ViInt3 > visualPos, ref ViInt3 destPos, VisualSpaceEntity visualEntity )
	{
		_updated = true;
		_destPos = destPos;
		_logicPos = logicPos;
		_visualPos = visualPos;
		_visualEntity = visualEntity;		
		_visualEntity.ExtraSpeed = 0;
	}

	public void End()
	{
		_logicPos = null;
		_visualPos = null;
		_updated = false;
				
		if( _visualEntity != null )
		{
			_visualEntity.ExtraSpeed = 0;
			_visualEntity = null;
		}
	}
	
	public void Update()
	{			
		if( _updated == false )	
		{
			return;
		}
		
		if( _logicPos == null || _visualPos == null )
		{
			return;
		}
		
		// Length2 is used as a squared distance, since its square root becomes speed; 40000 means
		// a gap under 200 is ignored.
		long diffLength = ViMath2D.Length2( _logicPos.Value, _visualPos.Value );
		
		if( diffLength < DeltaLength )
		{
			_visualEntity.ExtraSpeed = 0;
			return;
		}
		
		int speed = ViIntMath.Sqrt( diffLength );
		// The point 5000 units from the logical position toward the destination tells ahead from
		// behind: the visual position being farther from it means it is behind.
		ViInt3 destPosInView   = ( _destPos - _logicPos.Value ).NormalizeTo( 5000 ) + _logicPos.Value;	
		long   entityDistance  = ViMath2D.Length2( _logicPos.Value, destPosInView );
		long   logicDistance   = ViMath2D.Length2( _visualPos.Value, destPosInView );
		
		long diffDistance = logicDistance - entityDistance;
		
		if( diffDistance > 0 )
		{
			// Behind: add half the gap, e.g. diffLength 360000 gives speed 600 and ExtraSpeed 300.
			_visualEntity.ExtraSpeed = ViIntMath.Divide( speed, 2 );			
		}
		else
		{		
			// Ahead: a gap over 500 brakes by the full maximum, over 300 leaves MoveSpeed 1000
			// below normal, smaller gaps subtract the gap itself.
			if( speed > 500 )
			{
				_visualEntity.ExtraSpeed = -MoveSpeedMax;
			}
			else if( speed > 300 )
			{
				_visualEntity.ExtraSpeed = -_visualEntity.MoveSpeed + 1000;		
			}
			else
			{
				_visualEntity.ExtraSpeed = -speed;			
			}
		}
	}	
}
