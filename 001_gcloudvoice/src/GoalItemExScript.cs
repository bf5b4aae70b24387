/*
 * Shows one level of an achievement, chosen by LevelIdx. Init reads that level's icon, description
 * and reward from GoalStruct, and its state and completion time from the received property.
 */
using UnityEngine;

/// <summary>
/// 成就等级条目
/// </summary>
public class GoalItemExScript : GoalItemScript {
    public int LevelIdx;                 //成就等级索引
    public UILabel Desc;                 //描述
    public UILabel RewardSocre;          //奖励积分
    public GameObject CheckIcon;         //完成标记

    public override void Init(uint id, GoalStruct goal, ReceiveDataGoalProperty property) {
        ID = id;
        Name.text = goal.Name;

        GoalStruct.LevelStruct level = null;
        // If the index is at or beyond LEVEL_MAX, the level is missing, or the state list is too
        // short for the index, the entry keeps its old display and only the ID and name are set.
        if (LevelIdx < GoalStruct.LEVEL_MAX) {
            level = goal.Levels[LevelIdx];
        }
        if (level == null) {
            return;
        }
        if (LevelIdx >= property.StateList.GetLength()) {
            return;
        }

        SuccessIcon.spriteName = level.Icon;
        // LevelIdx 0 uses the "cup_1" sprite.
        CupReward.spriteName = "cup_" + (LevelIdx + 1).ToString();

        bool isComplete = property.StateList[LevelIdx].State.Value == 1;
        Mask.enabled = !isComplete;
        CheckIcon.SetActive(isComplete);

        long completeTime = (long)property.StateList[LevelIdx].CompleteTime1970;
        Desc.text = level.Description + level.Content.Count;
        if (isComplete) {
            Date.text = FormatTime.SimplePrint(ViTickCount.Date(completeTime), 0, 3);
        } else {
            // Unfinished levels show progress, for example "(3/10)" for a value of 3 on a 10-step
            // level.
            Date.text = string.Format("({0}/{1})", property.Value.Value, level.Content.Count);
        }
        RewardSocre.text = GameString.FOMAT_RewardSocore.Print(level.Reward.Point.ToString());
    }
}
