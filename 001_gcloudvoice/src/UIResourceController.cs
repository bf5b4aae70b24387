/*
 * A lazily created single instance that caches UI window objects and atlases by name. Windows are
 * found under the NGUI root on first request or registered directly with AddWindow. Atlases are
 * filled from a UIAtlasSet and looked up by the UIResourceName atlas constants.
 */
using System.Collections.Generic;

using UnityEngine;
/// <summary>
/// UI窗体资源管理器
/// </summary>
public class UIResourceController
{
    public static UIResourceController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UIResourceController();
            }
            return _instance;
        }
    }

    public GameObject GetWindow(string name)
    {
        GameObject window;
        if (_WindowDict.TryGetValue(name, out window))
        {
            return window;
        }

        GameObject parent = GlobalGameObject.Instance.NGUIRoot;
        window = UnityAssisstant.GetChild(parent, name);
        // Only found windows are cached, so a missing name searches the NGUI root again on every
        // call.
        if (window != null)
        {
            _WindowDict[name] = window;
        }

        return window;
    }

    public void AddWindow(GameObject obj)
    {
        // Registered windows start inactive; a later object with the same name replaces the
        // earlier entry.
        if (obj.activeInHierarchy) obj.SetActive(false);

        _WindowDict[obj.name] = obj;
    }

    public void InitAtlasSet(UIAtlasSet set)
    {
        // A null set leaves any earlier atlases in place.
        if (set == null)
        {
            ViDebuger.Warning("UIAtlasSet is null !!!!!");
            return;
        }

        _AtlasDict[UIResourceName.UICommonAtlas] = set.Common;
        _AtlasDict[UIResourceName.UIOperateAtlas] = set.Operate;
        _AtlasDict[UIResourceName.UISkillIconAtlas] = set.SkillIcon;
        _AtlasDict[UIResourceName.UIHeroIconAtlas] = set.HeroIcon;
        _AtlasDict[UIResourceName.UIRunesAtlas] = set.RunesIcon;
        _AtlasDict[UIResourceName.UISkinAtlas] = set.SkinIcon;
        _AtlasDict[UIResourceName.UIAmateurAtlas] = set.Amateur;
    }

    public UIAtlas GetAtlas(string name)
    {
        // An unknown name gives null rather than throwing.
        if (!_AtlasDict.ContainsKey(name))
        {
            return null;
        }

        return _AtlasDict[name];
    }
    #region Member Data


    Dictionary<string, UIAtlas> _AtlasDict = new Dictionary<string, UIAtlas>();
    Dictionary<string, GameObject> _WindowDict = new Dictionary<string, GameObject>();

    private static UIResourceController _instance = null;
    #endregion
}
