/*
 * Fills the personal-info window with the player's name, icon, level, game records and goal
 * progress. Name, icon and level are refreshed when Icon changes, and goals are refreshed when
 * GoalList changes; both subscriptions end on close. Clicks open the game-record window, show one
 * goal's detail panel, or show the goal-level rewards.
 */
using System;
using UnityEngine;

public class PersonalInfoViewController : ViewController
{
	public UIPersonalInfoWindow WindowScript
	{
		get { return GetScript<UIPersonalInfoWindow>(); }
	}

	public override bool Start()
	{
		LoadProperty.ResourceName = UIResourceName.WIN_PersonalInfo;
		return base.Start();
	}

	protected override void PrepareWhenOpen()
	{
		base.PrepareWhenOpen();

		UpdatePlayerData();
		// Only a change to Icon triggers a refresh; a change to name or level alone does not
		// update the header.
		Player.Instance.Property.Icon.CallbackList.Attach(_playerDataCallback, _OnUpdatePlayerData);
		// Records are read once per open, with no subscription.
		UpdateRecords();

		Player.Instance.Property.GoalList.CallbackList.Attach(_goalCallback, _OnUpdatePlayerGoals);
		UpdateGoals();
	}

	protected override void PrepareForClose()
	{
		base.PrepareForClose();

		_playerDataCallback.End();

		_goalCallback.End();
	}

	protected override void RegisterEventCallback()
	{
		base.RegisterEventCallback();
		WindowScript.OnRecordClickCallback += _OnRecordClickCallback;
		WindowScript.OnGoalItemClickCallback += _OnGoalItemClickCallback;
		WindowScript.OnGoalLevelRewardViewCallback += _OnGoalLevelRewardViewCallback;
	}

	protected override void UnregisterAllCallback()
	{
		base.UnregisterAllCallback();
		WindowScript.OnRecordClickCallback -= _OnRecordClickCallback;
		WindowScript.OnGoalItemClickCallback -= _OnGoalItemClickCallback;
		WindowScript.OnGoalLevelRewardViewCallback -= _OnGoalLevelRewardViewCallback;
	}

	private VisualAsynCallback<ViReceiveDataNode, object> _playerDataCallback = new VisualAsynCallback<ViReceiveDataNode, object>();

	private void _OnUpdatePlayerData(uint eventID, ViReceiveDataNode node, object oldValue)
	{
		UpdatePlayerData();
	}

	private void UpdatePlayerData()
	{
		PlayerReceiveProperty data = Player.Instance.Property;
		string nameAlias = (string)data.NameAlias;
		string name = Player.Instance.Name;
		// For example, alias "Ace" and name "p1" give "Ace(p1)".
		string playName = string.Format("{0}({1})", nameAlias, name);

		WindowScript.InitPlayerData(playName, (int)data.Icon, (int)data.Level);
	}

	private void UpdateRecords()
	{
		WindowScript.InitRecords(Player.Instance.Property.GameResultList.Array);
	}

	private VisualAsynCallback<ViReceiveDataNode, object> _goalCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
	private void _OnUpdatePlayerGoals(uint eventID, ViReceiveDataNode node, object oldValue)
	{
		UpdateGoals();
	}

	private void UpdateGoals()
	{
		PlayerReceiveProperty data = Player.Instance.Property;
		WindowScript.SetPlayerGoal((int)data.GoalLevel, (int)data.GoalValue, (int)data.GoalRank);
		WindowScript.GoalPanel.Init(data.GoalList.Array);
	}

	private void _OnRecordClickCallback(uint ID)
	{
		ViewControllerManager.ViewHallManager.Open((int)ENUM_DisplayWindowType.GameRecord);
	}

	private void _OnGoalItemClickCallback(uint ID)
	{
		PlayerReceiveProperty data = Player.Instance.Property;
		// Scans the goal list for the entry whose key matches ID and stops at the first match. If
		// no entry matches, or the DB has no data for it, no panel is shown.
		foreach (var v in data.GoalList.Array)
		{
			if (v.Key != ID) continue;
			var goalProperty = ViSealedDB<GoalStruct>.GetData(v.Key);
			if (goalProperty == null) break;
			WindowScript.ShowGoalsPanel.Init(ID,goalProperty, v.Value.Property);
			break;
		}
	}

	private void _OnGoalLevelRewardViewCallback()
	{
		PlayerReceiveProperty data = Player.Instance.Property;
		// Only logs the reward count; the panel builds its own content.
		Debug.Log(data.GoalRewardList.Count);
		WindowScript.InitGoalLevelRewards();
	}
}
