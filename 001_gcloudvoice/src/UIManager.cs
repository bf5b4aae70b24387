/*
 * Single UI entry point: Start starts the view controller manager, opens the loading view and
 * calls RoleHintEx.GameStart in that order, End shuts the manager down, and LoadAtlasPrefab loads
 * the atlas prefab asynchronously and passes its UIAtlasSet to the resource controller when it
 * arrives.
 */
using UnityEngine;

public class UIManager
{
    //===========================
    // 单例模式
    //===========================
    private static UIManager _instance = new UIManager();
    public static UIManager Instance
    {
        get
        {
            return _instance;
        }
    }
    public void Start()
    {
        //加载通信
        ViewControllerManager.Start();
        ViewControllerManager.ViewGlobalManager.OpenLoading();
        RoleHintEx.GameStart();
    }
    public void End()
    {
        ViewControllerManager.End();
    }
    //加载资源图集
    public void LoadAtlasPrefab()
    {
        ResourceRequest<GameObject> request = new ResourceRequest<GameObject>();
        request.Start(ResourcePath.UI_PATH, UIResourceName.PREFAB_Atlas, false, _OnAtlasLoaded, UnityAssisstant.GROUP_PRO);
    }

    private void _OnAtlasLoaded(ResourceRequestInterface loader)
    {
        ResourceRequest<GameObject> request = loader as ResourceRequest<GameObject>;
        // A loader of another type is ignored and the atlas set is not initialised.
        if (request == null)
        {
            return;
        }
        GameObject newObj = request.TObject;
        UIResourceController.Instance.InitAtlasSet(newObj.GetComponent<UIAtlasSet>());
        request.End();
    }
}
