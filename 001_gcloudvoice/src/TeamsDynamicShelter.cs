/*
 * Keeps one TeamShelter per team, indexed by team ID from 0, and passes block adds, block removals
 * and group-count queries to it. Init must run before the other calls. Team IDs at or above the
 * count are ignored, and their group counts read as zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeamsDynamicShelter
{
	public void Init( int count )
	{
		mCount = count;
		for ( int i = 0; i < mCount; ++i )
		{
			TeamShelter shelter = new TeamShelter( );
			shelter.TeamID = i;
			mDynamicShelters.Add( shelter );
		}
	}

	public int GetGroupCount( int teamID , int groupIndex )
	{
		// With count 4, team 5 returns 0 without touching the list.
		if ( teamID >= mCount )
		{
			return 0;
		}
		TeamShelter shelter = mDynamicShelters[teamID];
		return shelter.GetCount( groupIndex );
	}

	public bool IsTeamInGroup( int teamID , int groupIndex )
	{
		// True when the team's count for that group is above zero.
		return GetGroupCount( teamID , groupIndex ) > 0;
	}

	public void AddBlock( int teamID , int index )
	{
		if ( teamID >= mCount )
		{
			return ;
		}
		TeamShelter shelter = mDynamicShelters[teamID];
		shelter.AddCount( index );
	}

	public void DecBlock( int teamID , int index )
	{
		if ( teamID >= mCount )
		{
			return ;
		}
		TeamShelter shelter = mDynamicShelters[teamID];
		shelter.DecCount( index );
	}

	public void Destroy( )
	{
		foreach ( TeamShelter shelter in mDynamicShelters )
		{
			shelter.Destroy( );
		}
		mDynamicShelters.Clear( );
	}

	private int mCount;

	private List<TeamShelter> mDynamicShelters = new List<TeamShelter>( );
}
