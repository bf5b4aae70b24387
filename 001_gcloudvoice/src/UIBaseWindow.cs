using UnityEngine;

/// <summary>
/// Base of every window script. ViewController finds it on the loaded window object, calls
/// Initialize once, then Show and Hide on open and close.
/// </summary>
public class UIBaseWindow : MonoBehaviour
{
    /// <summary>
    /// Set by the window's controller to its Close while the window is open.
    /// </summary>
    public UIDelegate.BoolDele OnCloseWindowCallback;

    public virtual void Initialize()
    {
    }

    public virtual void Show()
    {
        UIHelp.UpdateObjectVisible(gameObject, true);
    }

    public virtual void Hide()
    {
        UIHelp.UpdateObjectVisible(gameObject, false);
    }

    /// <summary>
    /// The window's own close request (a close or return button): it goes to the controller.
    /// </summary>
    public void OnCloseWindowMsg()
    {
        if (OnCloseWindowCallback != null)
        {
            OnCloseWindowCallback();
        }
    }

    public bool IsShow()
    {
        return gameObject.activeSelf;
    }

    /// <summary>
    /// Moves this window's panels above every other panel under the same root, keeping their order
    /// among themselves.
    /// </summary>
    public void SetAsTopWindow()
    {
        UIPanel[] own = GetComponentsInChildren<UIPanel>(true);
        if (own.Length == 0 || transform.parent == null)
        {
            return;
        }

        int otherMax = int.MinValue;
        UIPanel[] all = transform.parent.GetComponentsInChildren<UIPanel>(true);
        for (int i = 0; i < all.Length; i++)
        {
            if (System.Array.IndexOf(own, all[i]) < 0)
            {
                otherMax = Mathf.Max(otherMax, all[i].depth);
            }
        }
        if (otherMax == int.MinValue)
        {
            return;
        }

        int ownMin = int.MaxValue;
        for (int i = 0; i < own.Length; i++)
        {
            ownMin = Mathf.Min(ownMin, own[i].depth);
        }
        int shift = otherMax + 1 - ownMin;
        for (int i = 0; i < own.Length; i++)
        {
            own[i].depth += shift;
        }
    }
}
