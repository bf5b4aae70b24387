/*
 * Highlights the attack icon in the spell window and advances through the base click handling. If
 * the icon is not in the scene, the whole guide is force-stopped.
 */
using UnityEngine;
/*
1. 传参对应技能ID 当前与技能图标ID id 一致
*/
public class AmateurClickAttack : AmateurBaseScript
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
        //技能ID配置未标准化之前不添加监听

		GameObject skill = GameObject.Find ("UI Root/UIOperateSpellWindow/AttackIcon");
        if (skill == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = skill.GetComponent<UISprite>();
		ShowHighlighter(sp, 256, 256, true, null);
    }
}
