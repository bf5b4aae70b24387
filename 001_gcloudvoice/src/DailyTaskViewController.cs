/*
 * Fills the daily task window once it loads with generated tasks: three daily tasks and sixteen
 * routine tasks, each with a title and description built from its index and a progress of the
 * index out of 20. Deleting a daily task only removes it from the window, and the reward event has
 * an empty handler.
 */
using System;
using System.Collections.Generic;

public class DailyTaskViewController : ViewController
{
    public UIDailyTaskWindow WindowScript
    {
        get
        {
            return GetScript<UIDailyTaskWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_DailyTask;
        return base.Start();
    }
    protected override void OnWindowLoad()
    {
        base.OnWindowLoad();
        List<UITaskStruct> taskList = new List<UITaskStruct>();
        // State cycles through the first three UITaskState values: i = 0, 1, 2 gives 0, 1, 2, and
        // for routine tasks i = 5 gives 2 with Progress 5 of 20.
        for (int i = 0; i < 3; ++i)
        {
            UITaskStruct task = new UITaskStruct();
            task.TaskID = i;
            task.State = (UITaskState)(i % 3);
            task.Title = "每日" + i;
            task.Des = "每日任务内容" + i;
            task.Progress = i;
            task.AllProgress = 20;
            taskList.Add(task);
        }
        WindowScript.InitDailyTask(taskList);
        // The same list object is cleared after InitDailyTask and refilled for the routine tasks.
        taskList.Clear();
        for (int i = 0; i < 16; ++i)
        {
            UITaskStruct task = new UITaskStruct();
            task.TaskID = i;
            task.State = (UITaskState)(i % 3);
            task.Title = "常规" + i;
            task.Des = "常规任务内容" + i;
            task.Progress = i;
            task.AllProgress = 20;
            taskList.Add(task);
        }
        WindowScript.InitRoutineTask(taskList);
    }
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();
    }
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnDelDailyTaskCallback += _OnDelDailyTaskCallback;
        WindowScript.OnRewDailyTaskCallback += _OnRewDailyTaskCallback;
    }
    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnDelDailyTaskCallback -= _OnDelDailyTaskCallback;
        WindowScript.OnRewDailyTaskCallback -= _OnRewDailyTaskCallback;
    }
    private void _OnDelDailyTaskCallback(int taskID)
    {
        WindowScript.DeleteDailyTask(taskID);
    }
    private void _OnRewDailyTaskCallback(int taskID)
    {
    }
}
