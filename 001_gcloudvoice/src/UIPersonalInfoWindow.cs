/*
 * Backs the personal info screen. Initialize sets up the personal, record, goal, goals-display and
 * level-reward panels. The other methods either forward clicks to callbacks or pass data to the
 * matching panel. Name and icon edits open the modify window through the hall manager, and the
 * name copy goes to the clipboard.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPersonalInfoWindow : UIHomeBaseWindow
{
    public UIDelegate.Dele<uint> OnRecordClickCallback;
    public UIDelegate.Dele<uint> OnGoalItemClickCallback;
    public UIDelegate.Dele OnGoalLevelRewardViewCallback;

    public UIPersonalPanel PersonalPanel;
    public UIRecordPanel RecordPanel;
    public UIGoalPanel GoalPanel;
    public UIShowGoalsPanel ShowGoalsPanel;
    public UIGoalLevelRewardPanel GoalLevelRewaedPanel;

    public override void Initialize()
    {
        PersonalPanel.Initialize();
        RecordPanel.Initialize();
        GoalPanel.Initialize();
        ShowGoalsPanel.Initialize();
        GoalLevelRewaedPanel.Initialize();
        // The ability chart starts with five random values from 0 to 1 until UpdateAbility
        // supplies others. The sub-panels are initialised before base.Initialize.
        var ability = new float[5];

        for (int i = 0; i < ability.Length; i++)
        {
            ability[i] = Random.Range(0f, 1f);
        }
        PersonalPanel.SetPlayerAbility(ability);

        base.Initialize();
    }

    public void OnReviseNameClickMsg()
    {
        ViewControllerManager.ViewHallManager.OpenModifyWin(ModifyType.ModifyName, null);
    }

    public void OnRevisePlayerIconClickMsg()
    {
        ViewControllerManager.ViewHallManager.OpenModifyWin(ModifyType.ModifyPlayerIcon, null);
    }

    public void OnCopyNameMsg()
    {
        UIClipBoard.Instance.CopyText(Player.Instance.Name);
    }

    public void OnRecordClickMsg(uint ID)
    {
        // The click is dropped when no callback is attached, as in the other handlers here.
        if (OnRecordClickCallback != null)
        {
            OnRecordClickCallback(ID);
        }
    }

    public void OnGoalItemClickMsg(uint ID)
    {
        if (OnGoalItemClickCallback != null)
        {
            OnGoalItemClickCallback(ID);
        }
    }

    public void OnGoalLevelRewardViewMsg()
    {
        if (OnGoalLevelRewardViewCallback != null)
        {
            OnGoalLevelRewardViewCallback();
        }
    }
    /// <summary>
    /// 初始化战绩。
    /// </summary>
    public void InitRecords(List<ViReceiveDataArrayNode<ReceiveDataGameResultProperty>> records)
    {
        RecordPanel.Init(records);
    }

    public void InitPlayerData(string playerName, int icon, int level)
    {
        PersonalPanel.InitPlayerData(playerName, icon, level);
    }

    public void UpdateAbility(float[] heroAbility)
    {
        PersonalPanel.SetPlayerAbility(heroAbility);
    }

    public void SetPlayerGoal(int level, int goalValue, int rank)
    {
        GoalPanel.SetPlayerGoal(level, goalValue, rank);
    }

    public void InitGoalLevelRewards()
    {
        GoalLevelRewaedPanel.Show();
    }
}
