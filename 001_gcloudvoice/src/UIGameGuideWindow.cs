/*
 * Relays leaving guide mode and choosing a guide to the callbacks. The chosen guide's ID is parsed
 * from the clicked object's name, which must be an integer.
 */
using UnityEngine;

public class UIGameGuideWindow : UIHomeBaseWindow
{
    public UIDelegate.Dele OnExitGuideModelCallback;
    public UIDelegate.Dele<int> OnSelectGuideCallback;

    public UIGameGuideWindow()
    {
    }

    public void OnExitGuideModelMsg()
    {
        if (OnExitGuideModelCallback != null)
        {
            OnExitGuideModelCallback();
        }
    }

    public void OnSelectGuideMsg(GameObject go)
    {
        if (OnSelectGuideCallback != null)
        {
            OnSelectGuideCallback(int.Parse(go.name));
        }
    }

}
