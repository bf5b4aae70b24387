/*
 * Shows one achievement in a list. Init names it and finds the highest completed level. It then
 * shows that level's date, icon and cup, or a not-acquired label with the mask on.
 */
using UnityEngine;

/// <summary>
/// 成就条目
/// </summary>
public class GoalItemScript : UIBaseItem {
    public uint ID;
    public UISprite CupReward;           //奖杯
    public UISprite SuccessIcon;         //成就图标
    public UILabel Name;                 //名称
    public UILabel Date;                 //达成日期
    public UISprite Mask;                //未达成遮罩

    public virtual void Init(uint id, GoalStruct goal, ReceiveDataGoalProperty property) {
        Show();
        ID = id;
        Name.text = goal.Name;

        string timeValue = string.Empty;
        // If no level is completed, idx stays 0, so level 0's icon and "cup_1" appear under the
        // mask.
        int idx = 0;
        if (GetGoalStateTime(property.StateList, ref idx, ref timeValue)) {
            Date.text = timeValue;
            Mask.enabled = false;
        } else {
            Date.text = (string)GameString.FOMAT_NotAcquire;
            Mask.enabled = true;
        }

        string icon = string.Empty;
        if (idx < GoalStruct.LEVEL_MAX) {
            icon = goal.Levels[idx].Icon;
        }
        SuccessIcon.spriteName = icon;
        CupReward.spriteName = "cup_" + (idx + 1).ToString();
    }

    //取最高已达成等级及其时间
    private bool GetGoalStateTime(ReceiveDataGoalStateArrayProperty stateList, ref int idx, ref string timeValue) {
        // Scans from the top level down, so the first match is the highest completed level: states
        // 1, 1, 0 give idx 1 and "cup_2".
        for (int i = stateList.GetLength() - 1; i >= 0; i--) {
            if (stateList[i].State.Value == 1) {
                idx = i;
                timeValue = FormatTime.SimplePrint(ViTickCount.Date(stateList[i].CompleteTime1970.Value), 0, 3);
                return true;
            }
        }
        return false;
    }
}
