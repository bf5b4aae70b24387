/*
 * Plays a fixed four-stage camera sequence while player movement is locked and no skip button is
 * shown. Initialize attaches an AmateurFuncMoveCamera component to the AmateurManager object and
 * passes CompleteHandler to Run as its finish callback. CompleteHandler then removes that
 * component, so the next step starts without it.
 */
using UnityEngine;

/*
备注：
该动画接口依赖下一段剧情
屏蔽技能释放
屏蔽赠与需求按钮
屏蔽悟空自动技能释放
Param0: 默认0，占位符
[可能需要专业级动画人员进行编写]
*/

public class AmateurCameraMoveByScript : AmateurBaseScript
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
        moveCameraScript.Reset();
        // The stages run in order: pull out to distance 30, move by (10, 10), reset position, then
        // reset distance.
        moveCameraScript.Run(CompleteHandler, true, new CameraMoveSequence(CameraMoveSequence.CameraMoveType.Distance, 30f, 1.5f, 0.5f),
                            new CameraMoveSequence(CameraMoveSequence.CameraMoveType.Position, new Vector2(10f, 10f), 2f, 1f),
                            new CameraMoveSequence(CameraMoveSequence.CameraMoveType.ResetPosition, 0f, 1.5f, 0.5f),
                            new CameraMoveSequence(CameraMoveSequence.CameraMoveType.ResetDistance, 0f, 1.5f, 0.5f));
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        // With this null check, completion works even if Initialize never added the component.
        if (moveCameraScript != null)
        {
            GameObject.Destroy(moveCameraScript);
        }
    }
}
