/*
 * GM panel whose open button and panel swap visibility, with every other handler passing a click
 * to its optional delegate and doing nothing when that delegate is null. Handlers that take a
 * GameObject pass on the clicked control itself, except OnCreateEntityMsg, which turns the
 * control's name into an entity ID.
 */
using UnityEngine;

public class UIGmWindow : UIBaseWindow
{
    public UIDelegate.Dele AddGoldCallback;
    public UIDelegate.Dele UpgradeClickCallback;
    public UIDelegate.Dele RestLevelClickCallback;
    public UIDelegate.Dele<GameObject> AddHpMpMsgCallback;
    public UIDelegate.Dele<GameObject> ToggleCDCallback;
    public UIDelegate.Dele<GameObject> ToggleArmyLineCallback;
    public UIDelegate.Dele AddAllAICallback;
    public UIDelegate.Dele AddTeamAICallback;
    public UIDelegate.Dele AddEnemyAICallback;
    public UIDelegate.Dele<int> OnCreateEntityCallback;

    public GameObject GMOpenBtn;
    public GameObject GMPanel;

    /// <summary>
    /// Starting with exactly one of the two visible is what lets ToggleGmPanel swap them.
    /// </summary>
    public override void Initialize()
    {
        UIHelp.UpdateObjectVisible(GMPanel, false);
        UIHelp.UpdateObjectVisible(GMOpenBtn, true);
        base.Initialize();
    }

    public void ToggleGmPanel()
    {
        // Each object is flipped from its own current state, so the pair alternates only while one
        // is shown and the other hidden; activeInHierarchy also reads false when a parent is
        // inactive.
        UIHelp.UpdateObjectVisible(GMPanel, !GMPanel.activeInHierarchy);
        UIHelp.UpdateObjectVisible(GMOpenBtn, !GMOpenBtn.activeInHierarchy);
    }

    public void AddGoldMsg()
    {
        if (AddGoldCallback != null)
        {
            AddGoldCallback();
        }
    }

    public void UpgradeClickMsg()
    {
        if (UpgradeClickCallback != null)
        {
            UpgradeClickCallback();
        }
    }

    public void RestLevelClickMsg()
    {
        if (RestLevelClickCallback != null)
        {
            RestLevelClickCallback();
        }
    }

    public void ToggleCDMsg(GameObject go)
    {
        if (ToggleCDCallback != null)
        {
            ToggleCDCallback(go);
        }
    }

    public void AddHpMpMsg(GameObject go)
    {
        if (AddHpMpMsgCallback != null)
        {
            AddHpMpMsgCallback(go);
        }
    }

    public void ToggleArmyLineMsg(GameObject go)
    {
        if (ToggleArmyLineCallback != null)
        {
            ToggleArmyLineCallback(go);
        }
    }

    public void AddAllAIMsg()
    {
        if (AddAllAICallback != null)
        {
            AddAllAICallback();
        }
    }

    public void AddTeamAIMsg()
    {
        if (AddTeamAICallback != null)
        {
            AddTeamAICallback();
        }
    }

    public void AddEnemyAIMsg()
    {
        if (AddEnemyAICallback != null)
        {
            AddEnemyAICallback();
        }
    }

    /// <summary>
    /// The clicked control's name must be an integer, e.g. a button named 1001 sends 1001; any
    /// other name makes int.Parse throw.
    /// </summary>
    public void OnCreateEntityMsg(GameObject go)
    {
        if (OnCreateEntityCallback != null)
        {
            OnCreateEntityCallback(int.Parse(go.name));
        }
    }
}
