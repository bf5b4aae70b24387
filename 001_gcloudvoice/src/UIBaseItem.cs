using UnityEngine;

/// <summary>
/// Base of list items; UIItemPool and UIPool call Initialize each time they hand an item out or
/// take it back.
/// </summary>
public class UIBaseItem : MonoBehaviour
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
}
