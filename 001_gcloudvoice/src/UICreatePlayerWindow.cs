/*
 * Passes the random-button and create-player messages to their callbacks, and does nothing when a
 * callback is unset. PlayerNameInput is a public field for other code to use.
 */
using UnityEngine;

public class UICreatePlayerWindow : UIBaseWindow
{
    public UIDelegate.Dele OnRandomBtnClickCallback;
    public UIDelegate.Dele OnCreatePlayerCallback;
    public UIInput PlayerNameInput;

    public void OnRandomBtnClickMsg()
    {
        if (OnRandomBtnClickCallback != null)
        {
            OnRandomBtnClickCallback();
        }
    }

    public void OnCreatePlayerMsg()
    {
        if (OnCreatePlayerCallback != null)
        {
            OnCreatePlayerCallback();
        }
    }
}
