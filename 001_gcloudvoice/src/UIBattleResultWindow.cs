/*
 * Shows the end-of-battle result. Initialize hides both the victory and defeat objects.
 * SetFactionWin then plays the result tweens, reveals one of the two objects and switches the
 * robot state from in-fighting to game-end. The exit button is passed on to OnExitBattleCallback
 * when one is set.
 */
using UnityEngine;

public class UIBattleResultWindow : UIBaseWindow
{
    public UIDelegate.Dele OnExitBattleCallback;

    public GameObject VictoryObj;

    public GameObject DefeatObj;

    public UITweener[] Tweens;

    /// <summary>
    /// Initialize this instance.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        VictoryObj.SetActive(false);
        DefeatObj.SetActive(false);
    }

    public void SetFactionWin(int winFaciotn)
    {
        UIHelp.PlayTweens(Tweens, true);
        // Only faction 1 counts as a win; any other value, including 0, shows defeat.
        if (winFaciotn == 1)
        {
            VictoryObj.SetActive(true);
        }
        else
        {
            DefeatObj.SetActive(true);
        }
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_InFighting);
        ClientRobotStateManager.AddState(ClientRobotStateManager.State_GameEnd);
    }

    public void OnExitBattleMsg()
    {
        if (OnExitBattleCallback != null)
        {
            OnExitBattleCallback();
        }
    }
}
