/*
 * Eases the camera's distance in a way chosen by Param0, with player movement locked and no skip
 * button. Initialize attaches an AmateurFuncMoveCamera to the AmateurManager object and sets its
 * OnFinish to CompleteHandler. CompleteHandler removes the component again.
 */
using UnityEngine;

/*
方案四：
移动摄像机距离
根据现有系统
Param0：0 挪走、1 挪回、2 挪回玩家视角距离
Param1：相对摄像机距离
Param2：ease时间，单位（s）
Param3：ease结束后停留时间
*/
public class AmateurCameraMoveDistance : AmateurBaseScript
{
    AmateurFuncMoveCamera moveCameraScript;

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    protected override bool IsLockPlayerMove()
    {
        return true;
    }

    protected override bool IsShowSkipButton()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();

        GameObject obj = AmateurManager.Instance.gameObject;
        moveCameraScript = obj.AddComponent<AmateurFuncMoveCamera>();
        moveCameraScript.OnFinish = CompleteHandler;

        // Param0 0 centres on the player's visual position and eases to distance 30 over 1.5.
        // Param0 1 reads config in thousandths, so 2500, 800 and 500 become 2.5, 0.8 and 0.5. Any
        // other value resets the distance.
        if (currentConf.Param0 == 0)
        {
            moveCameraScript.SetPos(PlayerController.Instance.VisualPosition);
            moveCameraScript.EaseDistance(30f, 1.5f);
        }
        else if (currentConf.Param0 == 1)
        {
            moveCameraScript.EaseDistance(currentConf.Param1 / 1000f, currentConf.Param2 / 1000f, currentConf.Param3 / 1000f);
        }
        else
        {
            moveCameraScript.ResetEaseDistance(1.5f);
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
