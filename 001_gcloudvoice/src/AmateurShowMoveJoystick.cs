/*
 * Teaches joystick movement toward a marked spot. Initialize starts loading a trigger prefab
 * asynchronously, opens the move view, takes its joystick, adds an AmateurFuncMoveJoystick
 * component and hooks the joystick's press and release events. The first press switches the
 * component off, unhooks the events and shows a tip about following the arrows. When the prefab
 * arrives it becomes a one-shot area trigger, and entering it fires the joystick's release
 * callback and completes the step. Completion unhooks if needed and destroys the trigger object.
 */
using UnityEngine;
using ViGame;
using ViGame.Manager;
using ViGame.Utility;
using Object = UnityEngine.Object;

public class AmateurShowMoveJoyStick : AmateurBaseScript
{
    AmateurFuncMoveJoystick com = null;
    private MoveJoystick _masterJoystick = null;

    private GameObject CylinderTrigger;
    private AmateurFuncAreaTrigger TriggerComp;

    /// <summary>
    /// Holds the pending prefab request so it stays tracked until OnPrefabLoadedCallback ends it
    /// and clears the list.
    /// </summary>
    private readonly ResourceRequestList _infoResourceObjectList = new ResourceRequestList();

    public override bool IsTimeOutSkip()
    {
        return false;
    }

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        // The com check skips unhooking when there is no component left to remove.
        if (null != com)
            UnRegisterEventCallback();
        Destroy(CylinderTrigger);
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }
    protected override void Initialize()
    {
        base.Initialize();

        ResourceRequest<GameObject> request = new ResourceRequest<GameObject>();
        request.Start("uiresource/prefabs/sceneprefabs", "newbieguidecylindertrigger", true, OnPrefabLoadedCallback, UnityAssisstant.GROUP_PRO);

        _infoResourceObjectList.Attach(request);

        var moveViewServer = ViewControllerManager.ViewGameManager.GetViewController<OperateMoveViewController>();
        moveViewServer.Open();
        _masterJoystick = moveViewServer.WindowScript.TouchScript;
        GameObject pGameObject = AmateurManager.Instance.gameObject;
        com = pGameObject.AddComponent<AmateurFuncMoveJoystick>();
        RegisterEventCallback();
    }

    private void RegisterEventCallback()
    {
        _masterJoystick.OnReleasedCallback += _OnReleased;
        _masterJoystick.OnPressedCallback += _OnPressed;
    }

    private void UnRegisterEventCallback()
    {
        _masterJoystick.OnReleasedCallback -= _OnReleased;
        _masterJoystick.OnPressedCallback -= _OnPressed;
        if (null != com)
            Destroy(com);
    }

    /// <summary>
    /// Only the first press matters: the handlers unhook themselves and destroy the component, so
    /// later presses do nothing here.
    /// </summary>
    private void _OnPressed()
    {
        com.enabled = false;
        UnRegisterEventCallback();
        AmateurManager.Instance.Amateur.WindowScript.ShowSpecialTip("沿着地上的箭头朝目标前进", 0, 350, 0);
    }
    private void _OnReleased()
    {
        
    }
    
    private void OnPrefabLoadedCallback(ResourceRequestInterface request)
    {
        ResourceRequest<GameObject> asTarget = request as ResourceRequest<GameObject>;

        CylinderTrigger = UnityEngine.Object.Instantiate(asTarget.TObject) as GameObject;

        request.End();

        _infoResourceObjectList.Clear();

        // Trigger setup happens only once the prefab has loaded; bTriggerOnce set to true limits
        // the step to a single entry.
        TriggerComp = CylinderTrigger.GetComponent<AmateurFuncAreaTrigger>();
        TriggerComp.bTriggerOnce = true;
        TriggerComp.OnEnterTrigger += _OnEnterTrigger;

        TriggerComp.transform.position = new Vector3(-30.85f, 0f, -13.24f);
        TriggerComp.Radius = 1.5f;
    }

    private void _OnEnterTrigger()
    {
        Debug.LogWarning("进入了Trigger区域");
        // Fires the joystick's release callback directly before completing the step.
        _masterJoystick.OnReleasedCallback.Invoke();
        CompleteHandler();
    }
}
