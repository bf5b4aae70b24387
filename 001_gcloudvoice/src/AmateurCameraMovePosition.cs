/*
 * Eases the camera across the ground plane, with player movement locked and no skip button. Param0
 * picks the starting point of the move. The component's OnFinish calls CompleteHandler, which
 * destroys the component.
 */
using UnityEngine;

/*
方案一：
以玩家为参照物N秒时间移动镜头到某个坐标，屏蔽任何输入。
根据现有系统
Param0：0 绝对位移、1 相对位移、2 相对于玩家位置
Param1：X轴像素数
Param2：Z轴像素数 
Param3：移动花费时间 S/1000
*/

public class AmateurCameraMovePosition : AmateurBaseScript
{
    AmateurFuncMoveCamera moveCameraScript;

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override bool IsShowSkipButton()
    {
        return false;
    }

    protected override bool IsLockPlayerMove()
    {
        return true;
    }

    protected override void Initialize()
    {
        base.Initialize();
        GameObject obj = AmateurManager.Instance.gameObject;
        moveCameraScript = obj.AddComponent<AmateurFuncMoveCamera>();
        moveCameraScript.OnFinish = CompleteHandler;
        // Param0 0 starts from the player's x/z and Param0 1 from the current camera position.
        // Both pass Param1/Param2 divided by 1000 as the second point, so 5000 and -2000 give (5,
        // -2). Any other value eases back to the player. Param3/1000 is the time, so 1500 gives
        // 1.5.
        if (currentConf.Param0 == 0)
        {
            ViVector3 pos = PlayerController.Instance.VisualPosition;
            moveCameraScript.EasePos(new Vector2(pos.x, pos.z), new Vector2(currentConf.Param1 / 1000f, currentConf.Param2 / 1000f), currentConf.Param3 / 1000f);
        }
        else if (currentConf.Param0 == 1)
        {
            ViVector3 pos = AmateurFuncMoveCamera.CurrentCameraPos;
            moveCameraScript.EasePos(new Vector2(pos.x, pos.z), new Vector2(currentConf.Param1 / 1000f, currentConf.Param2 / 1000f), currentConf.Param3 / 1000f);
        }
        else
        {
            moveCameraScript.EaseToPlayer(currentConf.Param3 / 1000f);
        }
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        if (moveCameraScript != null)
        {
            GameObject.Destroy(moveCameraScript);
        }
    }
}
