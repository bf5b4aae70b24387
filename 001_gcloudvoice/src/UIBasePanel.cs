using UnityEngine;

/// <summary>
/// Base of the sub-panels inside windows; the owning window calls Initialize.
/// </summary>
public class UIBasePanel : MonoBehaviour
{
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

    public bool IsShow()
    {
        return gameObject.activeSelf;
    }

    /// <summary>
    /// Shows or hides the panel; panels that animate in and out override it.
    /// </summary>
    public virtual void SetPanelVisual(bool b)
    {
        if (b)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }
}
