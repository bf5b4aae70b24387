/*
 * Shows one daily task's reward box. UpdateTaskState switches the closed box, open box and glow
 * object, and the closed box's rotation tween, for each state. UpdateProgress writes the progress
 * as "done/total".
 */
using UnityEngine;

public class DailyTaskItem : MonoBehaviour 
{
	public int TaskID;
	public UITaskState TaskState;
	public UISprite BG;
	public UISprite BoxCloseIcon;
	public UISprite BoxOpenIcon;
	public GameObject BoxLightObj;
	public UILabel TaskTitle;
public UILabel TaskDes;
public UILabel TaskProgress;

public void UpdateTaskState(UITaskState taskState)
{
	// The state is stored even for values the switch does not handle; those leave the visuals as
	// they were.
	TaskState = taskState;
	switch (taskState) 
	{
	// Not finished: closed box, no rotation, no glow.
	case UITaskState.UnFinished:
	{
		UIHelp.UpdateObjectVisible(BoxCloseIcon.gameObject, true);
		TweenRotation rotation = BoxCloseIcon.GetComponent<TweenRotation>();
		rotation.enabled = false;
		UIHelp.UpdateObjectVisible(BoxOpenIcon.gameObject, false);
		UIHelp.UpdateObjectVisible(BoxLightObj, false);
	}
		break;

	// Finished but not claimed: the closed box rotates and the glow is shown.
	case UITaskState.Finished:
	{
		UIHelp.UpdateObjectVisible(BoxCloseIcon.gameObject, true);
		TweenRotation rotation = BoxCloseIcon.GetComponent<TweenRotation>();
		rotation.enabled = true;
		UIHelp.UpdateObjectVisible(BoxOpenIcon.gameObject, false);
		UIHelp.UpdateObjectVisible(BoxLightObj, true);
	}
		break;

	// Reward taken: only the open box shows, and the tween is off.
	case UITaskState.GetReward:
	{
		UIHelp.UpdateObjectVisible(BoxCloseIcon.gameObject, false);
		TweenRotation rotation = BoxCloseIcon.GetComponent<TweenRotation>();
		rotation.enabled = false;
		UIHelp.UpdateObjectVisible(BoxOpenIcon.gameObject, true);
		UIHelp.UpdateObjectVisible(BoxLightObj, false);
	}
		break;
	}
}

public void UpdateProgress(int progress,int allProgress)
{
	// For example, 3 and 5 give "3/5".
	TaskProgress.text = string.Format("{0}/{1}",progress,allProgress);
}
}
