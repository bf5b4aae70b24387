using UnityEngine;

/*
遮挡指定区域，用于摄像机移动时
Param0： 偏移x
Param1： 偏移y
Param2： length
Param3： width
szTitle: 事件唯一表示
*/

public class AmateurAddRectBlock : AmateurBaseScript
{
    /// <summary>
    /// Opts out of the special tip, since this step shows nothing and ends at once.
    /// </summary>
    protected override bool IsDelegateSpecialTip()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();
        // Param0 and Param1 are the offset and Param2 and Param3 the size; szTitle is the key that
        // AmateurDelRectBlock later removes by.
        VisualAmateurSpaceControllor.AddRectBlock(currentConf.szTitle, currentConf.Param0, currentConf.Param1, currentConf.Param2, currentConf.Param3);
        CompleteHandler();
    }
}
