/*
 * Lets the player change name or icon, add a friend or pick a logo, with one panel per ModifyType.
 * Initialize fills two grids with one clickable item per sprite in the icon and logo atlases. Each
 * item is named after its sprite, so the click handlers read the choice from the clicked object's
 * name. A click updates the preview and forwards that name only when a callback is set, and Init
 * picks which panel is visible.
 */
using UnityEngine;

public class UIModifyInfoWindow : UIBaseWindow
{
    public UIDelegate.Dele<string> OnPlayerIconClickCallback;
    public UIDelegate.Dele<string> OnLogoClickCallback;
    public UIDelegate.Dele OnBtnApplyClickCallback;
    public GameObject[] ModifyPanel;
    public UIInput InputName;
    public UIInput InputFriend;
    public GameObject PlayerIconTemplate;
    public UISprite PlayerIcon;
    public UIGrid IconRoot;
    public GameObject SociatyLogoTemplate;
    public UISprite LogoIcon;
    public UIGrid LogoRoot;

    public override void Initialize()
    {
        base.Initialize();

        // Every sprite in the preview's atlas becomes a choice, so the grid grows with the atlas.
        var iconList = PlayerIcon.atlas.spriteList;

        for (int i = 0; i < iconList.Count; i++)
        {
            var icon = UnityAssisstant.InstantiateAsChild(PlayerIconTemplate.gameObject, IconRoot.transform);
            icon.name = iconList[i].name;
            icon.GetComponent<UISprite>().spriteName = icon.name;
        }
        // Asks the grid to lay out the children just added.
        IconRoot.repositionNow = true;

        var logoList = LogoIcon.atlas.spriteList;

        for (int i = 0; i < logoList.Count; i++)
        {
            var logo = UnityAssisstant.InstantiateAsChild(SociatyLogoTemplate.gameObject, LogoRoot.transform);
            logo.name = logoList[i].name;
            logo.GetComponent<UISprite>().spriteName = logo.name;
        }
        LogoRoot.repositionNow = true;
    }

    public void OnPlayerIconClickMsg(GameObject go)
    {
        // Without a callback, the preview is left unchanged as well.
        if (OnPlayerIconClickCallback != null)
        {
            PlayerIcon.spriteName = go.name;
            OnPlayerIconClickCallback(go.name);
        }
    }

    public void OnBtnApplyClickMsg()
    {
        if (OnBtnApplyClickCallback != null)
        {
            OnBtnApplyClickCallback();
        }
    }

    public void OnBtnInputClickMsg()
    {
        InputName.value = string.Empty;
    }
    public void OnLogoIconClickMsg(GameObject go)
    {
        if (OnLogoClickCallback != null)
        {
            LogoIcon.spriteName = go.name;
            OnLogoClickCallback(go.name);
        }
    }

    /// <summary>
    /// The sprite is looked up by the decimal string of the number; for example, 12 selects the
    /// sprite named "12".
    /// </summary>
    public void SetPlayerIcon(ushort icon)
    {
        PlayerIcon.spriteName = icon.ToString();
    }

    public void SetLogoIcon(ushort icon)
    {
        LogoIcon.spriteName = icon.ToString();
    }

    public void Init(ModifyType modType)
    {
        // Panel i is shown only when modType's value is i; all other panels are hidden.
        for (int i = 0; i < ModifyPanel.Length; i++)
        {
            if (modType == (ModifyType)i)
            {
                UIHelp.UpdateObjectVisible(ModifyPanel[i], true);
            }
            else
            {
                UIHelp.UpdateObjectVisible(ModifyPanel[i], false);
            }
        }

        switch (modType)
        {
            case ModifyType.ModifyName:
                break;
            case ModifyType.ModifyPlayerIcon:
                SetPlayerIcon((ushort)Player.Instance.Property.Icon);
                break;
            case ModifyType.AddFriend:
                break;
            case ModifyType.SelectLogo:
                // The logo preview starts at sprite 0 rather than at a stored logo.
                SetLogoIcon(0);
                break;
        }
    }
}
