/*
 * Shows an achievement's name and title, then passes the same data to every level entry; each
 * entry shows the level set by its own LevelIdx.
 */
using UnityEngine;

/// <summary>
/// 成就详情面板
/// </summary>
public class UIShowGoalsPanel : UIBasePanel {
    public UILabel Title;
    public UILabel Desc;
    public GoalItemExScript[] Items;

    public void Init(uint ID, GoalStruct goal, ReceiveDataGoalProperty property) {
        Show();
        Title.text = goal.Name;
        Desc.text = goal.Title;
        for (int i = 0; i < Items.Length; i++) {
            Items[i].Init(ID, goal, property);
        }
    }
}
