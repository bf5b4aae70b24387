/*
 * Static preloader that starts GameObject requests for every entry in the normal preload table and
 * for a hero's entries. It counts each request started and each callback received, and finished
 * requests stay in _loadedList until Clear ends them. Hero preloading also follows the shape-shift
 * entity. It loads the entity's Lua spell script from the PRO group and runs it once the bundle
 * arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ResourcePreLoading
{
    private static int _all = 0;
    private static int _normalCount = 0;
    private static int _heroCount = 0;
    private static List<ResourceRequestInterface> _loadedList = new List<ResourceRequestInterface>();

    public static void PreLoading()
    {
        NormalPreLoading();
        UIPreLoading();
    }
    /// <summary>
    /// Compares callbacks received with requests started; before any preloading both are zero and
    /// this reads true.
    /// </summary>
    public static bool IsPreLoadingEnd
    {
        get
        {
            return _all == _normalCount + _heroCount;
        }
    }

    public static void Clear()
    {
        for (int i = 0; i < _loadedList.Count; i++)
        {
            _loadedList[i].End();
        }
        _loadedList.Clear();
    }

    public static void NormalPreLoading()
    {
        for (int i = 0; i < ViSealedDB<NormalPreLoadingStruct>.Array.Count; i++)
        {
            NormalPreLoadingStruct norPreLoadingData = ViSealedDB<NormalPreLoadingStruct>.Array[i];
            if (norPreLoadingData.ID == 0) continue;
            for (int resIdx = 0; resIdx < norPreLoadingData.PreResStruct.Length; resIdx++)
            {
                EffectStruct effectData = norPreLoadingData.PreResStruct[resIdx];
                if (effectData.IsEmpty() == false)
                {
                    // Passing true makes OnResLoaded run even on a failed load, so every started
                    // request is counted once and the totals can match.
                    ResourceRequest<GameObject> loader = new ResourceRequest<GameObject>(true);
                    loader.Start(effectData.Res.Path, effectData.Res.File, true, OnResLoaded, UnityAssisstant.GROUP_RES);
                    _normalCount++;
                }
            }
        }
    }

    public static void HeroPreLoading(int entityID)
    {
        HerolPreLoadingStruct heroLoadingData = ViSealedDB<HerolPreLoadingStruct>.Data(entityID);
        if (heroLoadingData != null)
        {
            for (int resIdx = 0; resIdx < heroLoadingData.PreResStruct.Length; resIdx++)
            {
                EffectStruct effectData = heroLoadingData.PreResStruct[resIdx];
                if (effectData.IsEmpty() == false)
                {
                    ResourceRequest<GameObject> loader = new ResourceRequest<GameObject>(true);
                    loader.Start(effectData.Res.Path, effectData.Res.File, true, OnResLoaded, UnityAssisstant.GROUP_RES);
                    _heroCount++;
                }
            }
        }
        //处理ShapeShift
        EntityStruct entityData = ViSealedDB<EntityStruct>.Data(entityID);
        // The shape-shift entity goes through the same steps, its own Lua script included.
        if (entityData.ShapeShiftEntity.PData != null)
        {
            HeroPreLoading(entityData.ShapeShiftEntity.Value);
        }
        //加载Lua文件
        LuaDataLoad(entityID);
    }

    public static void LuaDataLoad(int entityID)
    {
        EntityStruct entityData = ViSealedDB<EntityStruct>.Data(entityID);
        PathFileStruct luaSpellPath = entityData.LuaSpellPath;
        if (luaSpellPath.IsEmpty()) return;
        // This request type keeps LoadFailInvoke false, so OnLuaLoaded runs only for a bundle that
        // loaded without error.
        AssetBundleResourceRequest loader = new AssetBundleResourceRequest();
        loader.Start(luaSpellPath.Path, luaSpellPath.File, true, OnLuaLoaded, UnityAssisstant.GROUP_PRO);
    }

    public static void UIPreLoading()
    {
    }
    public static void UIHomePreLoading()
    {
        ViewControllerManager.ViewGameManager.PreLoadGameWin();
    }

    static void OnResLoaded(ResourceRequestInterface request)
    {
        _loadedList.Add(request);
        _all++;
    }

    /// <summary>
    /// Reads the first TextAsset and copies its text, then unloads the bundle together with its
    /// assets. It passes the text to DoString with the section name, and ends the request whatever
    /// happened.
    /// </summary>
    static void OnLuaLoaded(ResourceRequestInterface request)
    {
        AssetBundle bundle = request.Object as AssetBundle;
        if (bundle != null)
        {
            string content = bundle.LoadAllAssets<TextAsset>()[0].text;

            if (content != null)
            {
                bundle.Unload(true);
                LuaManager.Instance.luaState.DoString(content, request.SectionName);
            }
        }
        request.End();
    }
}
