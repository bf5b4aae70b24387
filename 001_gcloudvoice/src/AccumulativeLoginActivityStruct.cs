/*
 * Login-activity data record with a description, an active date range and up to seven reward item
 * counts; Format formats only the date.
 */
using UnityEngine;

public class AccumulativeLoginActivityStruct : ViSealedData
{
    private static readonly uint REWARD_COUNT_MAX = 7;

    public string Desc;
    public ViActiveDurationDate Date;
    public ViStaticArray<ItemCountStruct> Rewards = new ViStaticArray<ItemCountStruct>(REWARD_COUNT_MAX);

    public override void Format()
    {
        Date.Format();
    }
}
