/*
 * Builds and drives a task panel with two lists: up to three daily task items in one grid, and any
 * number of routine task items in a horizontally scrolling grid. InitDailyTask and InitRoutineTask
 * rebuild each list from UITaskStruct data by cloning hidden templates. DeleteDailyTask,
 * UpdateDailyProgress and UpdateDailyState then find daily items by task ID through FindTaskItem.
 * Routine scrolling snaps to whole cell widths: drag end, the left button and the right button all
 * set _currentOffset and give its negative to the SpringPanel as its target. When the spring
 * finishes, the arrow buttons are refreshed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIDailyTaskWindow : UIBaseWindow
{
    /// <summary>
    /// Receives the task ID when an item's delete action fires; while it is null the click does
    /// nothing.
    /// </summary>
    public UIDelegate.Dele<int> OnDelDailyTaskCallback;
    public UIDelegate.Dele<int> OnRewDailyTaskCallback;

    // daily
    public GameObject DailyTaskItemTemplate;
    public GameObject RoutineTaskItemTemplate;

    public UIGrid DialyTaskRoot;
    public UIGrid RoutineTaskRoot;
    public UIScrollView ScrollView;

    public GameObject LeftViewBtn;
    public GameObject RightViewBtn;


    // current
    private float _currentOffset = 0;
    /// <summary>
    /// Daily items in grid order. FindTaskItem searches only this list, so the update and delete
    /// methods never reach routine items.
    /// </summary>
    private List<DailyTaskItem> _dailyTaskList = new List<DailyTaskItem>();
    private List<DailyTaskItem> _routineTaskList = new List<DailyTaskItem>();

    public override void Initialize()
    {
        // The templates stay hidden so that only their clones show in the grids.
        UIHelp.UpdateObjectVisible(DailyTaskItemTemplate, false);
        UIHelp.UpdateObjectVisible(RoutineTaskItemTemplate, false);
        // A drag end snaps the strip and restarts the spring. The spring's onFinished then
        // re-checks the clip offset to show or hide the arrows once motion settles.
        ScrollView.onDragFinished = _OnDragFinished;
        ScrollView.GetComponent<SpringPanel>().onFinished = _OnSpringFinished;
        base.Initialize();
    }

    /// <summary>
    /// Snaps the routine strip to the nearest cell boundary after a drag, and first refreshes the
    /// arrows for the spot where the drag ended.
    /// </summary>
    private void _OnDragFinished()
    {
        _OnSpringFinished();

        float wid = RoutineTaskRoot.cellWidth;
        float clip = ScrollView.panel.clipOffset.x;
        for (int i = 0; i < RoutineTaskRoot.transform.childCount; i++)
        {
            // Finds the cell whose span holds the clip offset and rounds to its nearer edge. With
            // cellWidth 200 and clip 330: i is 1, 330 - 200 = 130 > 100, so clip becomes 400. A
            // clip outside every span (negative, or past the last child) is kept as is.
            if (clip >= i * wid && clip <= (i + 1) * wid)
            {
                if (clip - i * wid > wid / 2)
                {
                    clip = (i + 1) * wid;
                }
                else
                {
                    clip = i * wid;
                }
                break;
            }
        }
        _currentOffset = clip;
        var sp = ScrollView.GetComponent<SpringPanel>();
        // The panel moves opposite to its clip offset, so x is negated; enabling the SpringPanel
        // starts the move toward the target.
        sp.target = new Vector3(-_currentOffset, 0);
        sp.enabled = true;
    }

    private void _OnSpringFinished()
    {
        // Twice the bounds center x serves as the scrollable width. Each arrow hides within 100
        // units of its end: with width 1000 the right arrow hides once clip exceeds 900, and the
        // left arrow hides while clip is below 100.
        float wid = ScrollView.bounds.center.x * 2;
        float clip = ScrollView.panel.clipOffset.x;
        if (clip < 100)
        {
            UIHelp.UpdateObjectVisible(LeftViewBtn, false);
        }
        else
        {
            UIHelp.UpdateObjectVisible(LeftViewBtn, true);
        }
        if (clip > wid - 100)
        {
            UIHelp.UpdateObjectVisible(RightViewBtn, false);
        }
        else
        {
            UIHelp.UpdateObjectVisible(RightViewBtn, true);
        }
    }

    /// <summary>
    /// Linear search by TaskID that returns the first match or null. With remove set, the match is
    /// also taken out of _dailyTaskList, but its GameObject is left for the caller to destroy.
    /// </summary>
    private DailyTaskItem FindTaskItem(int taskID, bool remove = false)
    {
        for (int i = 0; i < _dailyTaskList.Count; i++)
        {
            var dailyTask = _dailyTaskList[i];
            if (dailyTask.TaskID == taskID)
            {
                if (remove)
                {
                    _dailyTaskList.RemoveAt(i);
                }
                return dailyTask;
            }
        }
        return null;
    }

    public void OnLeftViewBtnClickMsg()
    {
        float wid = RoutineTaskRoot.cellWidth;
        // Steps back one cell. A step that would go below 0 is undone and nothing moves, so the
        // offset stays at or above 0.
        _currentOffset -= wid;
        if (_currentOffset < 0)
        {
            _currentOffset += wid;
            return;
        }
        var sp = ScrollView.GetComponent<SpringPanel>();
        sp.target = new Vector3(-_currentOffset, 0);
        sp.enabled = true;
    }

    public void OnRightViewBtnClickMsg()
    {
        float all = ScrollView.bounds.center.x * 2;
        float wid = RoutineTaskRoot.cellWidth;
        _currentOffset += wid;
        // Steps forward one cell unless that passes the content width (twice the bounds center x)
        // plus 50 units of slack; in that case the step is undone and the view stays put.
        if (_currentOffset > all + 50)
        {
            _currentOffset -= wid;
            return;
        }
        var sp = ScrollView.GetComponent<SpringPanel>();
        sp.target = new Vector3(-_currentOffset, 0);
        sp.enabled = true;
    }

    public void OnDelDailyTaskMsg(int taskID)
    {
        if (OnDelDailyTaskCallback != null)
        {
            OnDelDailyTaskCallback(taskID);
        }
    }

    public void OnRewDailyTaskMsg(int taskID)
    {
        if (OnRewDailyTaskCallback != null)
        {
            OnRewDailyTaskCallback(taskID);
        }
    }

    public void InitDailyTask(List<UITaskStruct> dailyTask)
    {
        // The list and the existing children are cleared first so that repeated calls replace the
        // items rather than add more.
        _dailyTaskList.Clear();
        NGUITools.DestroyChildren(DialyTaskRoot.transform);
        // At most three daily tasks are shown and extra entries are ignored; five entries create
        // three items.
        var len = dailyTask.Count > 3 ? 3 : dailyTask.Count;
        for (int i = 0; i < len; i++)
        {
            GameObject item = UnityAssisstant.InstantiateAsChild(DailyTaskItemTemplate, DialyTaskRoot.transform);
            var dailyTaskItem = item.GetComponent<DailyTaskItem>();
            dailyTaskItem.TaskID = dailyTask[i].TaskID;
            dailyTaskItem.UpdateTaskState(dailyTask[i].State);
            dailyTaskItem.TaskTitle.text = dailyTask[i].Title;
            dailyTaskItem.TaskDes.text = dailyTask[i].Des;
            dailyTaskItem.UpdateProgress(dailyTask[i].Progress, dailyTask[i].AllProgress);
            _dailyTaskList.Add(dailyTaskItem);
        }
        // Asks the UIGrid to lay out the new children on its next update.
        DialyTaskRoot.repositionNow = true;
    }

    public void InitRoutineTask(List<UITaskStruct> routineTask)
    {
        // A null list leaves the current routine items as they are; an empty list clears them.
        if (routineTask == null)
        {
            return;
        }
        _routineTaskList.Clear();
        NGUITools.DestroyChildren(RoutineTaskRoot.transform);
        for (int i = 0; i < routineTask.Count; i++)
        {
            GameObject item = UnityAssisstant.InstantiateAsChild(RoutineTaskItemTemplate, RoutineTaskRoot.transform);
            var dailyTaskItem = item.GetComponent<DailyTaskItem>();
            dailyTaskItem.TaskID = routineTask[i].TaskID;
            dailyTaskItem.UpdateTaskState(routineTask[i].State);
            dailyTaskItem.TaskTitle.text = routineTask[i].Title;
            dailyTaskItem.TaskDes.text = routineTask[i].Des;
            dailyTaskItem.UpdateProgress(routineTask[i].Progress, routineTask[i].AllProgress);
            _routineTaskList.Add(dailyTaskItem);
        }
        RoutineTaskRoot.repositionNow = true;
        // Scroll returns to the start so the new items begin at offset 0, matching the
        // _currentOffset reset below.
        if (ScrollView.panel != null)
        {
            ScrollView.panel.clipOffset = Vector2.zero;
        }
        ScrollView.transform.localPosition = Vector3.zero;

        UIHelp.UpdateObjectVisible(LeftViewBtn, false);
        // More than four routine items are treated as overflowing the view, and only then is the
        // right arrow shown. The left arrow always starts hidden at offset 0.
        if (routineTask.Count > 4)
        {
            UIHelp.UpdateObjectVisible(RightViewBtn, true);
        }
        else
        {
            UIHelp.UpdateObjectVisible(RightViewBtn, false);
        }
        _currentOffset = 0;
    }

    public void DeleteDailyTask(int taskID)
    {
        // Takes the item out of the tracking list first, then destroys its GameObject and re-lays
        // the grid. An unknown ID does nothing.
        var dailyTask = FindTaskItem(taskID, true);
        if (dailyTask != null)
        {
            var go = dailyTask.gameObject;
            UnityAssisstant.Destroy(ref go);
            DialyTaskRoot.repositionNow = true;
        }
    }

    public void UpdateDailyProgress(int taskID, int progress, int allProgress)
    {
        // An unknown task ID is ignored, as it is in UpdateDailyState.
        var dailyTask = FindTaskItem(taskID);
        if (dailyTask != null)
        {
            dailyTask.UpdateProgress(progress, allProgress);
        }
    }

    public void UpdateDailyState(int taskID, UITaskState state)
    {
        var dailyTask = FindTaskItem(taskID);
        if (dailyTask != null)
        {
            dailyTask.UpdateTaskState(state);
        }
    }

}
