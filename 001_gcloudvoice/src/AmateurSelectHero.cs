/*
 * Highlights hero entry 10020 in the hero-select grid and completes through the base click
 * handling. If the entry is missing, the guide is force-stopped.
 */
using UnityEngine;

public class AmateurSelectHero : AmateurBaseScript
{
    protected override void ClickHandler()
    {
        base.ClickHandler();
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject skill = GameObject.Find("UI Root/UISelectHeroWindow/UIPanelTexture/MidHeroPanel/Scroll View/Grid/10020");
        if (skill == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = skill.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }
}
