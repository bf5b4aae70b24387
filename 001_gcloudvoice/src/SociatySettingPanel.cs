/*
 * Edits a settings form with three inputs: tip text, a logo sprite picked through a select-logo
 * window, and an invite level stepped by two buttons. GetModifyData packs these into a
 * UIModifySociatyStruct and hides the panel.
 */
using UnityEngine;

public class SociatySettingPanel : UIBasePanel
{
	public UISprite SociatyLogo;
	
	public UIInput SociatyTip;
	
	public UILabel SociatyInviteLevel;
	
	public UIButton LeftAddBtn;
	
	public UIButton RightAddBtn;
	
	public UIToggle InviteToggle;
	
	private int _currentModifyLevel = 10;
	
	public void Init(int modifyLevel)
	{
		_currentModifyLevel = modifyLevel;
		SociatyInviteLevel.text = _currentModifyLevel.ToString();
	}
	
	public UIModifySociatyStruct GetModifyData()
	{
		UIModifySociatyStruct data = new UIModifySociatyStruct();
		data.Tip = SociatyTip.value;
        // The logo sprite name holds the logo number as text, so it is parsed back to an int.
        data.Logo = int.Parse(SociatyLogo.spriteName);
		data.SociatyInviteLevel = _currentModifyLevel;
		// Reading the data also closes the panel.
		Hide();
		return data;
	}
	
	public void OnModifyInviteLevelMsg(GameObject btn)
	{
		if(btn == LeftAddBtn.gameObject)
		{
			_currentModifyLevel--;
		}
		else
		{
			_currentModifyLevel++;
		}
		
		// Left disables at 1 and right disables at 20. For example, at 2 a left press gives 1 and
		// greys out the left button.
		bool isLeftBtnEnable = _currentModifyLevel > 1 ? true : false;
		LeftAddBtn.isEnabled = isLeftBtnEnable;
		
		bool isRightBtnEnable = _currentModifyLevel < 20 ? true : false;
		RightAddBtn.isEnabled = isRightBtnEnable;
		
		SociatyInviteLevel.text = _currentModifyLevel.ToString();
	}
	
	public void OnPreviewLogoMsg()
	{
        ViewControllerManager.ViewHallManager.OpenModifyWin(ModifyType.SelectLogo,SetLogoIconCallback);
	}

	private void SetLogoIconCallback(string icon)
	{
		SociatyLogo.spriteName = icon;
	}
}
