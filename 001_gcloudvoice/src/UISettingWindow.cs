/*
 * Sets up the settings window: after the base setup it initializes the three named switch groups
 * and every group in Groups. The exit button forwards to OnExitGameCallback when one is set.
 */
using UnityEngine;

public class UISettingWindow :UIBaseExWindow
{
    public UIDelegate.Dele OnExitGameCallback;

    public UISwitchGroup HeroOutLine;
    public UISwitchGroup CameraHight;
    public UISwitchGroup HeightFrame;
    public UISwitchGroup[] Groups;

    public override void Initialize()
    {
        base.Initialize();
        HeroOutLine.Initialize();
        CameraHight.Initialize();
        HeightFrame.Initialize();

        for (int i = 0; i < Groups.Length; i++)
        {
            Groups[i].Initialize();
        }
    }

    public void OnExitGameMsg()
    {
        if(OnExitGameCallback!= null)
        {
            OnExitGameCallback();
        }
    }
}
