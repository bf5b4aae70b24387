/*
 * Assigns lanes ("ways") numbered 1 to 3 to units for bot logic, with 0 meaning none. Lane end
 * points come from the last non-zero point of six NPC route records. A soldier's lane is found by
 * matching its final patrol point, and a robot hero's lane is its controller's CurrentWay.
 * GetGoToWay counts living friendly heroes per lane and picks the first lane below its cap.
 */
using System.Collections.Generic;

public class MapData_Base
{
	private int _wayCnt = 3;
	private int[] _wayMaxCnt = {0,2,1,2};
	
	private ViInt3[] _routePos;
	private int[] _wayList = new int[] {0,0,0,0};
	
	private RobotManager _robotManager;

    public MapData_Base(RobotManager robotManager)
    {
		_robotManager = robotManager;
		
		_wayCnt = 3;
		_wayMaxCnt = new int[] {0,2,1,2};
		
		InitRoutePos();
	}
	
	public void InitRoutePos()
	{
		// Six slots, two per way. Records 11, 12 and 13 fill slots 0 to 2, and 21, 22, 23 fill
		// slots 5 down to 3. GetRouteWay's i % 3 + 1 then sends 11 and 23 to way 1, 12 and 22 to
		// way 2, and 13 and 21 to way 3.
		_routePos = new ViInt3[_wayCnt * 2];
		GetLastPatrolRoutePos(ViSealedDB<NPCRouteStruct>.Data(11).PosList,ref _routePos[0]);
		GetLastPatrolRoutePos(ViSealedDB<NPCRouteStruct>.Data(12).PosList,ref _routePos[1]);
		GetLastPatrolRoutePos(ViSealedDB<NPCRouteStruct>.Data(13).PosList,ref _routePos[2]);
		GetLastPatrolRoutePos(ViSealedDB<NPCRouteStruct>.Data(21).PosList,ref _routePos[5]);
		GetLastPatrolRoutePos(ViSealedDB<NPCRouteStruct>.Data(22).PosList,ref _routePos[4]);
		GetLastPatrolRoutePos(ViSealedDB<NPCRouteStruct>.Data(23).PosList,ref _routePos[3]);
	}
	
	/// <summary>
	/// Scans from the end and takes the first point whose x and z are not both zero, setting y to
	/// 0. If every point is zero, pos is left unchanged.
	/// </summary>
	public void GetLastPatrolRoutePos(ViStaticArray<ViVector3Struct> route, ref ViInt3 pos)
	{
		for( int i = route.Length-1; i >= 0; --i )
		{
			ViInt3 p = (ViInt3)route[i];
			if ( p.x == 0 && p.z == 0 )
			{
				continue;
			}
			pos = p;
			pos.y = 0;
			break;
		}
	}
	
	/// <summary>
	/// Needs an exact match, y included; 0 means the position is no lane end.
	/// </summary>
	public int GetRouteWay( ViInt3 pos )
	{
		for( int i = 0; i < _routePos.Length; i++ )
		{
			if( _routePos[i] == pos )
			{
				return ( i % _wayCnt ) + 1; 
			}
		}
		return 0;
	}
	
	public int GetWay( GameUnit obj )
	{
        if (obj.IsSoldier())
		{
			List<ViInt3> PatrolPosition = obj.GetPatrolPosition();
			if( PatrolPosition.Count == 0 )
			{
				return 0;
			}
			ViInt3 lastPos = PatrolPosition[PatrolPosition.Count - 1];
			
			return GetRouteWay(lastPos);
		}
        else if (obj.IsHero())
		{
			if( _robotManager.IsRobot(obj) )
			{
				return _robotManager.heroAIControllers[obj.ID].CurrentWay;
			}
			else
			{
				return _GetWay(obj);
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Caps are 2, 1, 2 for ways 1 to 3, and index 0 is unused. Example: counts 2, 0, 1 pick way 2;
	/// when every way is full it returns 2.
	/// </summary>
	public int GetGoToWay( GameUnit hero )
	{
		GetHerosWayCnt(hero,ref _wayList);
		
		for( int i = 1; i < _wayList.Length; i++ )
		{
			if( _wayList[i] < _wayMaxCnt[i] )
			{
				return i;
			}
		}
		
		return 2;
	}
	
	public void GetHerosWayCnt(GameUnit hero, ref int[] wayList)
	{
		for( int i = 0; i < wayList.Length; i++ )
		{
			wayList[i] = 0;
		}
		
		foreach(KeyValuePair<int, EntityControllor> each in EntityManage.Instance.Heros)
		{
            if (each.Value == null) continue;  
			GameUnit tmpHero = each.Value.LogicEntity;
			if( hero.IsEnemy(tmpHero) )
			{
				continue;
			}
			
			if( tmpHero.IsDead() )
			{
				continue;
			}
			int wayIndex = GetWay(tmpHero);
			// Ignores way numbers beyond the list.
			if( wayIndex < wayList.Length )
			{
				++ wayList[wayIndex];
			}
		}
	}
	
	public int _GetWay( GameUnit hero )
	{	
		return 0;
	}
	
	public bool IsInWay( GameUnit hero, int way)
	{
		return true;
	}
	
	public void Destroy()
	{
		_robotManager = null;
	}
}
