/*
 * Holds the inputs of the create-sociaty form. InitCreateSociatyPanel shows the cost and resets
 * the logo. A select-logo window can replace the logo through a callback. GetCreateSociatyData
 * reads title, logo and tip back into a UIModifySociatyStruct.
 */
using UnityEngine;

public class CreateSocityPanel : UIBasePanel
{
    public UIInput CreateSocityTitle;

    public UISprite CreateSocityLogo;

    public UIInput CreateSocityTip;

    public UILabel MoneyLabel;

    #region IItemRenderer implementation

    public void InitCreateSociatyPanel(int money)
    {
        MoneyLabel.text = money.ToString();
        // The reset to "0" means GetCreateSociatyData parses 0 as the logo until one is picked.
        CreateSocityLogo.spriteName = "0";
    }

    #endregion

    public UIModifySociatyStruct GetCreateSociatyData()
    {
        // Logo is parsed from the current sprite name, so every name the selection callback passes
        // in must be an integer string; int.Parse throws otherwise.
        return new UIModifySociatyStruct
        {
            Title = CreateSocityTitle.value,
            Logo = int.Parse(CreateSocityLogo.spriteName),
            Tip = CreateSocityTip.value
        };
    }

    public void OnPreviewLogoMsg()
    {
        // The chosen icon name comes back through SetLogoIconCallback and becomes the logo sprite
        // name.
        ViewControllerManager.ViewHallManager.OpenModifyWin(ModifyType.SelectLogo, SetLogoIconCallback);
    }

    private void SetLogoIconCallback(string icon)
    {
        CreateSocityLogo.spriteName = icon;
    }
}
