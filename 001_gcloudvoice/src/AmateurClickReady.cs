/*
 * Highlights the ready button in the hero-select window and completes through the base click
 * handling. If the button is missing, the guide is force-stopped.
 */
using UnityEngine;
/*
进入pvp房间准备
*/
public class AmateurClickReady : AmateurBaseScript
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
        GameObject ready = GameObject.Find("UI Root/UISelectHeroWindow/UIPanelTexture/MidHeroPanel/PlayReadBtn");
        if (ready == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = ready.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }
}
