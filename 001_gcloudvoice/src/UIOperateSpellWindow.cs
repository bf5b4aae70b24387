/*
 * Combat control window. It numbers the three spell joysticks 1 to 3 and loads an ultimate-ready
 * effect under the third one. It shows energy as a percentage until full, sets skill icons from
 * the player's skill data, and forwards level-up and back-home buttons as callbacks. The cancel
 * button appears when a spell joystick's touch stick is toggled. Dragging onto the button marks
 * the cast as cancelled and turns off the skill circle; dragging out clears the mark only when the
 * touch has left the button.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class UIOperateSpellWindow : UIBaseWindow
{
    public UIDelegate.Dele<int> OnFirstLevelUpCallback;
    public UIDelegate.Dele<int> OnSecendLevelUpCallback;
    public UIDelegate.Dele<int> OnSuperLevelUpCallback;
    public UIDelegate.Dele      OnBackHomeClickCallback;
    public UISprite             CancelSkillBtn;
    public List<GameObject>  LevelUpBtnList;
    public SpellJoystic SpellHint1;
    public SpellJoystic SpellHint2;
    public SpellJoystic SpellHint3;
    public AttackJoystic AttackHint;
    public AttackJoystic AttackHintSoldier;
    public AttackJoystic AttackHintTower;
	public UILabel LoadingSpell3Label;
    public AttackBtnEffect AttackTween;
    private GameObject _spell3Hint;
    private bool _isCancelSkill;
    /// <summary>
    /// Built once on the first use of SpellHints, so later changes to SpellHint1 to 3 are not
    /// reflected.
    /// </summary>
    private SpellJoystic[] _spellHints;
    private StringBuilder _strLoading = new StringBuilder();

    public bool IsCancelSkill
    {
        get 
        {
            return _isCancelSkill;
        }

        set
        {
            // Any assignment hides the cancel button, whatever value is set.
            UIHelp.UpdateObjectVisible(CancelSkillBtn.gameObject, false);
            _isCancelSkill = value;
        }
    }

    public SpellJoystic[] SpellHints
    {
        get 
        {
            if (_spellHints == null)
            {
                _spellHints =new SpellJoystic[]{SpellHint1,SpellHint2,SpellHint3};
            }
            
            return _spellHints; 
        }
    }

    public override void Initialize()
    {
        InitCancelSkillBtn();
        InitSpellBtnID();
        InitDaZhaoTx();
        base.Initialize();
    }

    private void InitCancelSkillBtn()
    {
        UIEventListener listener = UIEventListener.Get(CancelSkillBtn.gameObject);
        listener.onDragOver = OnCancelSkillBtnDragOverMsg;
        listener.onDragOut = OnCancelSkillBtnDragOutMsg;
        UIHelp.UpdateObjectVisible(CancelSkillBtn.gameObject, false);
    }

    private void InitDaZhaoTx()
    {
        // _spell3Hint is set only in OnSpellHintLoaded, so this skips once the loaded effect has
        // arrived.
        if (_spell3Hint != null)
            return;
        ResourceRequest<GameObject> request = new ResourceRequest<GameObject>();
        request.Start("resources/effect/ui_fx/prefabs", "UI_dazhao", false, OnSpellHintLoaded, UnityAssisstant.GROUP_RES);
    }

    private void InitSpellBtnID()
    {
        SpellHint1.ID = 1;
        SpellHint2.ID = 2;
        SpellHint3.ID = 3;

        SpellHint1.Initialize();
        SpellHint2.Initialize();
        SpellHint3.Initialize();
    }

    public void ShowAttackTween()
    {
        AttackTween.Play();
    }

    public void SetTouchJoystickVisuable(int idx, bool visible)
	{
		// Takes a 1-based index, so 3 selects SpellHint3; showing or hiding the stick both reveal
		// the cancel button.
		idx--;
        if (idx < SpellHints.Length)
        {
            UIHelp.UpdateObjectVisible(CancelSkillBtn.gameObject, true);
            SpellHints[idx].SetTouchJoystick(visible);
        }
	}

    public void RefurbishSkillLevel(GameUnit player)
    {

    }

    public void OnFirstLevelUpMsg()
    {
        if(OnFirstLevelUpCallback != null)
        {
            // Each level-up button passes its fixed spell number 1, 2 or 3.
            OnFirstLevelUpCallback(1);
        }
    }

    public void OnSecendLevelUpMsg()
    {
        if(OnSecendLevelUpCallback != null)
        {
            OnSecendLevelUpCallback(2);
        }
    }

    public void OnSuperLevelUpMsg()
    {
        if(OnSuperLevelUpCallback != null)
        {
            OnSuperLevelUpCallback(3);
        }
    }

    public void OnBackHomeClickMsg()
    {
        if(OnBackHomeClickCallback != null)
        {
            OnBackHomeClickCallback();
        }
    }

    void OnCancelSkillBtnDragOverMsg(GameObject go)
    {       
        _isCancelSkill = true;
        CancelSkillBtn.spriteName = "off_1_sh";
        SpellHintController.Instance.SetSkillCirState(false);
    }

    public void OnCancelSkillBtnDragOutMsg(GameObject go)
    {
        CancelSkillBtn.spriteName = "off_1";
        
        Vector3 pos = UIHelp.GetTouchPos(transform);
        // The cancel mark is kept while the touch still lies inside the button's area.
        if (!UIHelp.AreaContainsPoint(go.transform, pos))
        {
            _isCancelSkill = false;            
        }
        SpellHintController.Instance.SetSkillCirState(true);
    }

	public void SetSpell3Loading(int num)
	{
		if (num >= 100)
		{
			UIHelp.UpdateObjectVisible(LoadingSpell3Label.gameObject, false);
		}
		else
		{
			UIHelp.UpdateObjectVisible(LoadingSpell3Label.gameObject, true);
            _strLoading.Append(num);
            // NGUI [sub] markup shrinks the percent sign, so 50 shows as 50 followed by a
            // subscript %.
            _strLoading.Append("[sub]%[/sub]");
            LoadingSpell3Label.text = _strLoading.ToString();
            // The builder is a field shared across calls and is handed to StringBuilderCache.Clear
            // once the label text is set.
            StringBuilderCache.Clear(_strLoading);
		}
	}

    public void RefurbishUpdateSkillBtn(GameUnit player)
    {
    }

    public void NotifierEnergy(int currentEnergy, int maxEnergy)
	{
		// Float division gives the fraction: 25 of 50 energy is 0.5, so 50 shows; 50 of 50 gives
		// 100, which hides the label and shows the effect.
		float per = (float)currentEnergy / maxEnergy;
		int num = (int)(per * 100);

		SetSpell3Loading(num);

		UIHelp.UpdateObjectVisible(_spell3Hint, num >= 100);
	}

    void OnSpellHintLoaded(ResourceRequestInterface request)
    {
        ResourceRequest<GameObject> res = request as ResourceRequest<GameObject>;
        // The copy is parented under the third spell button, and the request is ended once the
        // copy exists.
        _spell3Hint = UnityAssisstant.InstantiateAsChild(res.TObject, SpellHint3.transform);
        res.End();

        UISortBehavior sort = _spell3Hint.AddComponent<UISortBehavior>();
        // With addQueue set to true, the effect sits one render queue after the skill icon's draw
        // call; the sorting itself waits for the effect's next OnEnable.
        sort.SetFrontPanelAndWidget(GetComponent<UIPanel>(),SpellHint3.SkillIcon,true);
        
        UIHelp.UpdateObjectVisible(_spell3Hint, false);
    }

    public void InitSkillIcon(GameUnit player)
    {
        // Spells 1 to 3 come from indices 1 to 3 of the personal spell list, and the attack icon
        // from the first attack skin's first key.
        SetSkillIcon(AttackHint, player.Info.AttackSkin.AttackSkins[0].AttackFkey[0].Data.Visual.Value);
        SetSkillIcon(SpellHint1, player.Info.PersonalSpell.Spells[1].SkillList[0].Data.Visual.Value);
        SetSkillIcon(SpellHint2, player.Info.PersonalSpell.Spells[2].SkillList[0].Data.Visual.Value);
        SetSkillIcon(SpellHint3, player.Info.PersonalSpell.Spells[3].SkillList[0].Data.Visual.Value);

        RefurbishUpdateSkillBtn(player);
    }

    private void SetSkillIcon(AttackJoystic item, int skillID)
    {
        string icon = string.Empty;
        if (GetSkillIcon(skillID, ref icon))
        {
            item.SetSkillIcon(icon);
        }
    }

    private void SetSkillIcon(SpellJoystic item, int skillID)
    {
        string icon = string.Empty;
        if (GetSkillIcon(skillID, ref icon))
        {
            item.SetSkillIcon(icon);
        }
    }

    private bool GetSkillIcon(int skillID, ref string icon)
    {
		// A missing entry returns false and leaves icon as passed in, so the caller keeps the old
		// sprite.
		VisualSkillStruct obj = ViSealedDB<VisualSkillStruct>.GetData(skillID);
        if (obj != null)
        {
            icon = obj.Icon;
            return true;
        }
        return false;
    }

    public void SetSkillIcon(int idx, string skilIcon)
    {
        // This index is 0-based, unlike SetTouchJoystickVisuable.
        if (idx >= 0 && idx < SpellHints.Length)
        {
            SpellHints[idx].SetSkillIcon(skilIcon);            
        }
    }
}
