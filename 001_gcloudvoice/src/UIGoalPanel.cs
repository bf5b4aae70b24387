/*
 * Goal panel showing the player's goal level, value and rank above a pooled grid of goal items
 * built from a dictionary of goal data.
 */
using UnityEngine;

public class UIGoalPanel : UIBasePanel
{
    public UILabel GoalLevel;
    public UILabel GoalValue;
    public UILabel GoalRank;
    public GameObject GoalItemTemplate;
    public UIGrid GoalRoot;

    private UIPool<GoalItemScript> _itemPool = new UIPool<GoalItemScript>();

    public override void Initialize()
    {
        _itemPool.Initialize(GoalItemTemplate, GoalRoot.transform);
    }

    public void SetPlayerGoal(int level,int goalValue,int rank)
    {
        GoalLevel.text = level.ToString();
        GoalValue.text = goalValue.ToString();
        GoalRank.text = rank.ToString();
    }

    public void Init(System.Collections.Generic.Dictionary<uint, ViReceiveDataDictionaryNode<uint, ReceiveDataGoalProperty>> dic)
    {
        // idx counts only goals found in the GoalStruct table, so skipped keys leave no gap: three
        // entries with the middle one missing fill items 0 and 1.
        int idx = 0;
        foreach (var pair in dic)
        {
            GoalStruct goalStruct = ViSealedDB<GoalStruct>.GetData(pair.Key);
            if (goalStruct == null)
                continue;

            GoalItemScript item = _itemPool.GetItem(idx);
            item.Init(pair.Key, goalStruct, pair.Value.Property);
            idx++;
        }

        _itemPool.Rest();
        // Asks the grid to lay out its children again after the item set has changed.
        GoalRoot.repositionNow = true;
    }
}
