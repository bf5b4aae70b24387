/*
 * Completes when the player enters a cylinder trigger that is loaded from a prefab and placed by
 * config. Initialize makes the background transparent and starts an async load. The load callback
 * instantiates the prefab, ends the request, sets the trigger to fire once, and positions and
 * sizes it. Entering the area calls CompleteHandler, which destroys the instance.
 */
using UnityEngine;

/*
备注：
该动画接口依赖下一段剧情
屏蔽技能释放
屏蔽赠与需求按钮
Param0: Trigger X
Param1: Trigger Z
Param2: Trigger Radius
*/

public class AmateurEnterTrigger : AmateurBaseScript
{
    GameObject CylinderTrigger;
    AmateurFuncAreaTrigger TriggerComp;

    /// <summary>
    /// Holds the pending load until its callback ends the request and clears the list.
    /// </summary>
    ResourceRequestList _infoResourceObjectList = new ResourceRequestList();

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
        Object.Destroy(CylinderTrigger);
    }

    protected override void Initialize()
    {
        base.Initialize();
        SetBackgroundTransparency(EOpacityLadder.Transparent);


        ResourceRequest<GameObject> req = new ResourceRequest<GameObject>();
        req.Start("uiresource/prefabs/sceneprefabs", "newbieguidecylindertrigger", true, OnPrefabLoadedCallback,  UnityAssisstant.GROUP_PRO);
        _infoResourceObjectList.Attach(req);
    }

    private void OnPrefabLoadedCallback(ResourceRequestInterface request)
    {
        ResourceRequest<GameObject> objResource = request as ResourceRequest<GameObject>;
        CylinderTrigger = Object.Instantiate(objResource.TObject);
        request.End();
        _infoResourceObjectList.Clear();

        TriggerComp = CylinderTrigger.GetComponent<AmateurFuncAreaTrigger>();
        TriggerComp.bTriggerOnce = true;
        TriggerComp.OnEnterTrigger += _OnEnterTrigger;

        // Config is in thousandths: Param0 12000, Param1 -3000 and Param2 2500 give a centre of
        // (12, 0, -3) and a radius of 2.5.
        CylinderTrigger.transform.position = new Vector3(currentConf.Param0 / 1000f, 0, currentConf.Param1 / 1000f);
        TriggerComp.Radius = currentConf.Param2 / 1000f;
    }

    private void _OnEnterTrigger()
    {
        Debug.LogWarning("进入了Trigger区域");
        CompleteHandler();
    }
}
