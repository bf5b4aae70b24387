/*
 * Highlights the back-home button and, after it is clicked, waits for player event 41 rather than
 * completing at once. The event callback completes the step and detaches its node.
 */
using System;
using UnityEngine;
/*
点击大厅回城按钮
闭包引用监听回城时间
回城成功触发引导
*/
public class AmateurClickBackHome : AmateurBaseScript
{
    private EventNode _spellNode;

    protected override void ClickHandler()
    {
        HideHighlighterAndText();
        // Registering only on click means the step cannot complete before the button is pressed.
        _spellNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnHuiChengSuccess));
        PlayerController.Instance.Player.EventHandler.Register(41, _spellNode);
    }

    protected override bool IsDelegateClickEvent()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject spell = GameObject.Find("UI Root/UIOperateSpellWindow/BackHome");
        if (spell == null)
        {
            ForceStopAmateur();
            return;
        }
        UISprite sp = spell.GetComponent<UISprite>();
        ShowHighlighter(sp, 256, 256, true, null);
    }

    private void OnHuiChengSuccess(EventParam param)
    {
        Debug.LogError("回城成功");
        base.CompleteHandler();
        _spellNode.Detach();
    }
}
