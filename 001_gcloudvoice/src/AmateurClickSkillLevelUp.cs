/*
 * Highlights a skill's level-up button chosen by Param0, first raising the player's level by
 * Param1 when Param1 is positive. When the third skill was chosen, CompleteHandler grants 10000000
 * energy before calling DispatchUIEventIfNotClick and the base completion.
 */
using UnityEngine;
/*
1. 传参对应技能ID 当前与技能图标ID id 一致
*/
public class AmateurClickSkillLevelUp : AmateurBaseScript
{
    bool bFullEnerty = false;

    public override void CompleteHandler()
    {
        if (bFullEnerty)
        {
            PlayerController.Instance.Player.ModifyProperty(EntityPropertyDef.Energy, 10000000);
        }
        DispatchUIEventIfNotClick();
        base.CompleteHandler();
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        if (currentConf.Param1 > 0)
        {
            PlayerController.Instance.Player.ModifyProperty(EntityPropertyDef.Level, currentConf.Param1);
        }

        GameObject spell = null;
        // Param0 0 and 1 both map to Spell1, 2 to Spell2, and 3 to Spell3, which also sets
        // bFullEnerty. Any other value finds nothing and stops the guide.
        if (currentConf.Param0 == 1 || currentConf.Param0 == 0)
        {
            spell = GameObject.Find("UI Root/UIOperateSpellWindow/AttackIcon/Spell1/LevelBtn");
        }
        if (currentConf.Param0 == 2)
        {
            spell = GameObject.Find("UI Root/UIOperateSpellWindow/AttackIcon/Spell2/LevelBtn");
        }
        if (currentConf.Param0 == 3)
        {
            bFullEnerty = true;
            spell = GameObject.Find("UI Root/UIOperateSpellWindow/AttackIcon/Spell3/LevelBtn");
        }
        if (spell == null)
        {
            ForceStopAmateur();
            return;
        }
        // Param3 0 waits for a click on the highlight. Any other value completes at once but still
        // shows the highlight, with a click-here handler that only hides it.
        if (currentConf.Param3 == 0)
        {
            ShowHighlighter(spell.GetComponent<UISprite>(), 256, 256, true, null);
        }
        else
        {
            CompleteHandler();
            ShowHighlighter(spell.GetComponent<UISprite>(), 256, 256, true, null);
            AmateurManager.Instance.Amateur.WindowScript.AddClickHereEvent(x => {
                HideHighlighterAndText();
            }, false);
        }
    }
}
