/*
 * Counts, for each group index, how many of one team's units are in that dynamic group. A missing
 * index reads as 0, AddCount creates it at 1, and DecCount leaves a missing index untouched.
 */
using System.Collections.Generic;

public class TeamShelter
{
    public int TeamID;
    Dictionary<int, int> mDynamicShelterCount= new Dictionary<int, int>();
	public int GetCount(int index)
    {
        if (mDynamicShelterCount.ContainsKey(index))
        {
            return mDynamicShelterCount[index];
        }
        return 0;
    }
    public void AddCount(int index)
    {
        if (!mDynamicShelterCount.ContainsKey(index))
        {
            mDynamicShelterCount.Add(index, 1);
        }
        else
        {
            ++mDynamicShelterCount[index];
        }
    }

    public void DecCount(int index)
    {
        if (mDynamicShelterCount.ContainsKey(index))
        {
            --mDynamicShelterCount[index];
        }
    }

    public void Destroy()
    {
        mDynamicShelterCount.Clear();
    }
}
