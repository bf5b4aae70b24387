/*
 * Removes the rectangle block registered under szTitle and completes at once, with no special tip.
 */
using UnityEngine;

/*
遮挡指定区域，用于摄像机移动时
szTitle: 事件唯一表示
*/

public class AmateurDelRectBlock : AmateurBaseScript
{
    protected override bool IsDelegateSpecialTip()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        VisualAmateurSpaceControllor.DelRectBlock(currentConf.szTitle);
        CompleteHandler();
    }
}
