/*
 * Registry of bot controllers keyed by hero ID, plus the lane data they share through MapData.
 * Controllers are added inactive and are started or stopped one at a time or all together.
 * DelRobot and Destroy deactivate controllers before dropping them.
 */
using System.Collections.Generic;
using NortezoFramework;

public class RobotManager :  ViDeletableInterface
{
	//robot
	private Dictionary<int, HeroAIController> _heroAIControllers;
    public Dictionary<int, HeroAIController> heroAIControllers
	{
		get{ return _heroAIControllers; }
		set{ _heroAIControllers = value; }
	}
	
	private MapData_Base _mapData;
	public MapData_Base MapData
	{
		get{ return _mapData; }
		set{ _mapData = value; }
	}

    public RobotManager()
    {
        heroAIControllers = new Dictionary<int, HeroAIController>();
		_mapData = new MapData_Base(this);
    }

    public static int GetRandomHeroTypeID(int fation, int idx)
    {
        // Indexes a ten-entry table by fation*5+idx; for example, fation 1 and idx 2 reads entry
        // 7. Ids past the table get the default.
        int id = fation * 5 + idx;
        int[] kHeroIDList = new int[] { 10030, 10040, 10030, 10080, 10090, 10210, 10080, 10030, 10040, 10030 };
        if (id < kHeroIDList.Length)
        {
            return kHeroIDList[id];
        }
        else
        {
            return 10030;
        }
    }

	public bool IsRobot( GameUnit hero )
	{
		return heroAIControllers.ContainsKey( hero.ID );
	}
	
	public void ActiveRobotAll()
	{
		foreach ( KeyValuePair<int, HeroAIController> entry in heroAIControllers )
		{
			entry.Value.Active();
		}
	}
	
	public void DeActiveRobotAll()
	{
		foreach ( KeyValuePair<int, HeroAIController> entry in heroAIControllers )
		{
			entry.Value.DeActive();
		}
	}
	
	public void ActiveRobot( GameUnit hero)
	{
		if( IsRobot(hero) )
		{
			heroAIControllers[hero.ID].Active();
		}
	}
	
	public void DeActiveRobot( GameUnit hero)
	{
		if( IsRobot(hero) )
		{
			heroAIControllers[hero.ID].DeActive();
		}
	}
	
	public void AddRobot(GameUnit hero)
	{
		if(!hero.IsHero())
		{
			return;
		}
		
		// Robots use the logic path; Dictionary.Add throws if this hero ID is already registered.
		HeroAIController botInfo = new HeroAIController( hero ,true);
		heroAIControllers.Add(hero.ID, botInfo);
	}
	
	public void DelRobot(GameUnit hero)
	{
		if(heroAIControllers.ContainsKey(hero.ID))
		{
			heroAIControllers[hero.ID].DeActive();
			heroAIControllers.Remove(hero.ID);
		}
	}
	
	public void Destroy()
	{
		if( heroAIControllers != null )
		{
			// Deactivating before clearing tears down each controller's event registrations and
			// current action.
			DeActiveRobotAll();
			heroAIControllers.Clear();
			heroAIControllers = null;
		}
		
		if( _mapData != null )
		{
			_mapData.Destroy();
			_mapData = null;
		}
	}
}
