/*
 * Hero detail popup with tab buttons, property labels and skill rows, opened and closed through
 * the same tween set. _isClose starts true and flips on each Show and Hide, both of which pass its
 * current value to UIHelp.PlayTweens. The window is only truly hidden when the first tween
 * finishes while _isClose is true, which is after a Hide.
 */
using UnityEngine;

public class UIHeroInfoWindow : UIBaseWindow
{
    public UISprite[] ToggleMenu;
    public GameObject[] GamePanel;
    public UITweener[] Tweens;

    public UISprite HeroIcon;
    public UILabel HeroName;
    public UILabel HeroTip;

    public UILabel[] Propertys;

    public SkillDesItemScript[] SkillDesItems;

   
    private bool _isClose = true;
    public override void Initialize()
    {
        base.Initialize();
        Tweens[0].SetOnFinished(OnTwenFinish);
    }

    void OnTwenFinish()
    {
        if (_isClose == true)
        {
            base.Hide();
        }
    }

    public void OnPropertyBtnMsg(GameObject go)
    {
        // The tab button's name must be its integer index; a name matching no index deselects
        // every tab.
        int idx = int.Parse(go.name);
        for (int i = 0; i < GamePanel.Length && i < ToggleMenu.Length; ++i)
        {
            if (idx == i)
            {
                ToggleMenu[i].spriteName = "button_message_sh";
                GamePanel[i].SetActive(true);
            }
            else
            {
                ToggleMenu[i].spriteName = "button_message";
                GamePanel[i].SetActive(false);
            }
        }
    }

    public override void Show()
    {
      
        base.Show();
        UIHelp.PlayTweens(Tweens, _isClose);
        _isClose = !_isClose;
    }

    /// <summary>
    /// Does not call base.Hide directly; the hide completes in OnTwenFinish once the tween ends.
    /// </summary>
    public override void Hide()
    {
        UIHelp.PlayTweens(Tweens, _isClose);
        _isClose = !_isClose;
    }

    public void InitPropertys(string icon, string name, string tip, string[] propertys)
    {
        HeroIcon.spriteName = icon;
        HeroName.text = name;
        HeroTip.text = tip;
        // Null keeps the previous property text; extra entries on either side are ignored.
        if (propertys == null)
        {
            return;
        }
        for (int i = 0; i < propertys.Length && i < Propertys.Length; ++i)
        {
            Propertys[i].text = propertys[i];
        }
    }
    public void ShowAttack(string skillIcon, string skillName, string skillHurtDes)
    {
        if (SkillDesItems.Length == 0)
        {
            return;
        }
        // Slot 0 is reserved for the basic attack, shown with empty cooldown and cost text.
        SkillDesItems[0].Init(skillIcon, skillName, string.Empty, string.Empty, skillHurtDes);
    }

    public void ShowSkill(int skillIdx, string skillIcon, string skillName, string skillHurtDes, string skillCD, string skillSpend)
    {
        if (skillIdx >= SkillDesItems.Length)
        {
            return;
        }
        SkillDesItems[skillIdx].Init(skillIcon, skillName, skillCD, skillSpend, skillHurtDes);
    }
}
