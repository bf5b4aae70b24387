/*
 * Positions screen-space HP bars over world units. Each hint owns a node in one static linked
 * list: it joins the list when shown and leaves it when hidden or ended. UpdateAll projects the
 * world position of every listed hint through the scene camera and passes the screen point to
 * OnUpdateTransform. RoleHintEx caches three hidden bar prefabs at GameStart, clones one per unit
 * according to unit type, forwards HP, MP, level and other values to that bar, and maps the screen
 * point into UI space. Start must run before a hint is shown so that its node points back at it.
 */
using UnityEngine;
using System.Collections.Generic;

public class RoleHintInterface
{
    protected bool _outBound;
    protected ViDoubleLinkNode2<RoleHintInterface> _attachNode = new ViDoubleLinkNode2<RoleHintInterface>();
    /// <summary>
    /// Must be set before Position is read, and UpdateAll reads it for every listed hint.
    /// </summary>
    private ViProvider<ViInt3> _posProvider;
    protected bool _visible;

    public RoleHintInterface()
    {
        
    }

    public ViVector3 Position
    {
        get { return (ViVector3)_posProvider.Value; }
    }

    public void SetPosProvider(ViProvider<ViInt3> posProvider)
    {
        _posProvider = posProvider;
    }

    public virtual void OnUpdateTransform(Vector3 screenPos)
    {

    }

    public void Start()
    {
        _attachNode.Data = this;
        _visible = false;
    }

    public void End()
    {
        _attachNode.Detach();
        _attachNode.Data = null;
        SetActive(false);
    }

    public virtual void Clear()
    {

    }

    public virtual void SetActive(bool visible)
    {
        
    }

    /// <summary>
    /// Holds only the hints currently shown. SetActive(true) pushes a hint's node into it, and
    /// hiding or End detaches that node.
    /// </summary>
    private static ViDoubleLink2<RoleHintInterface> _list = new ViDoubleLink2<RoleHintInterface>();
    public static void UpdateAll(float deltaTime)
    {
        Camera camera = GlobalGameObject.Instance.SceneCamera;
        if (camera == null)
        {
            return;
        }

        ViDoubleLinkNode2<RoleHintInterface> node = _list.GetHead();
        while (false == _list.IsEnd(node))
        {
            RoleHintInterface ins = node.Data;
            // The node is advanced before the call so the walk survives the current node being
            // detached during it, as End does in EndAll.
            ViDoubleLink2<RoleHintInterface>.Next(ref node);
            
            ins.Update(camera);
        }
    }

    private void Update(Camera camera)
    {
        Vector3 screenPos = camera.WorldToScreenPoint(MathConvert.Convert(Position));
        // Depth is dropped so the UI camera converts the point on its own plane.
        screenPos.z = 0f;
        OnUpdateTransform(screenPos);
    }

    public static void EndAll()
    {
        ViDoubleLinkNode2<RoleHintInterface> node = _list.GetHead();
        while (false == _list.IsEnd(node))
        {
            RoleHintInterface ins = node.Data;
            ViDoubleLink2<RoleHintInterface>.Next(ref node);

            ins.End();
        }
    }

    public static void PushBack(ViDoubleLinkNode2<RoleHintInterface> node)
    {
        _list.PushBack(node);
    }
}

public class RoleHintEx : RoleHintInterface
{
    protected static Dictionary<string, GameObject> _prefabList = new Dictionary<string, GameObject>();

    public static void GameStart()
    {
        Transform prefabRoot = GlobalGameObject.Instance.NGUIRoot.transform.FindChild("UIEntityHpPrefab");
        if (prefabRoot == null)
        {
            return;
        }

        CatchPrefab(prefabRoot, UIResourceName.UISoldierHpBar);
        CatchPrefab(prefabRoot, UIResourceName.UIHeroHpBar);
        CatchPrefab(prefabRoot, UIResourceName.UITowerHpBar);
    }

    static void CatchPrefab(Transform root, string name)
    {
        Transform trans = root.FindChild(name);
        if (trans == null)
        {
            return;
        }

        trans.gameObject.SetActive(false);

        // The scene copy is hidden and kept as the template. A later call with the same name
        // replaces the entry.
        _prefabList[name] = trans.gameObject;
    }

    private UIBaseHpBar _roleHintPick;

    public void SetPrefabName(UnitNature entityType, string entity)
    {
        // Unit types not listed here fall back to the soldier bar.
        string prefabName = UIResourceName.UISoldierHpBar;

        switch (entityType)
        {
            case UnitNature.SOLDIER:
            case UnitNature.MONSTER:
            case UnitNature.SUMONEE:
                prefabName = UIResourceName.UISoldierHpBar;
                break;
            case UnitNature.HERO:
            case UnitNature.GHOST:
                prefabName = UIResourceName.UIHeroHpBar;
                break;
            case UnitNature.BUILDING:
            case UnitNature.BASE:
                prefabName = UIResourceName.UITowerHpBar;
                break;
            default:
                break;
        }

        GameObject prefabTrans = null;
        // If GameStart found no such prefab, no bar is created and every setter below does
        // nothing.
        if (!_prefabList.TryGetValue(prefabName, out prefabTrans))
        {
            return;
        }
        //enity name,heroName
        GameObject go = UnityAssisstant.InstantiateAsChild(prefabTrans, 
            GlobalGameObject.Instance.UIEnityNameRoot);
        go.name = "Entity_" + entity;
        _roleHintPick = go.GetComponent<UIBaseHpBar>();
        // The bar starts hidden. SetActive(true) shows it and adds it to the update list.
        go.SetActive(false);
    }

    public void SetName(string text)
    {
        if (_roleHintPick != null)
        {
            _roleHintPick.SetName(text);
        }
    }

    public void SetHPBarStyle(bool isEnemy)
    {
        if (_roleHintPick != null)
        {
            _roleHintPick.SetHPBarStyle(isEnemy);
        }
    }

    public void SetUnitHP(float reallyPercentHp, float percentHp, float sheildHp, int maxHP)
    {
        if (_roleHintPick != null)
        {
            _roleHintPick.SetHPPercent(reallyPercentHp, percentHp, sheildHp, maxHP);
        }
    }

    public void SetUnitMP(MpVisualType mpType, float mp)
    {
        if (_roleHintPick != null)
        {
            _roleHintPick.SetMPPercent(mpType, mp);
        }
    }

    public void SetLevel(int level)
    {
        if (_roleHintPick != null)
        {
            _roleHintPick.SetLevel(level);
        }
    }

    /// <summary>
    /// 设置经验百分比，数据经验展示
    /// </summary>
    /// <param name="percent"></param>
    public void SetExpPercent(float percent)
    {
        if (_roleHintPick != null)
        {
            _roleHintPick.SetExpPercent(percent);
        }
    }
    public void SetDoubleAnger(int leftValue, int rightValue)
    {
        if (_roleHintPick != null)
        {
            _roleHintPick.SetDoubleAnger(leftValue, rightValue);
        }
    }
    public override void SetActive(bool visible)
    {
        // Without a bar, the call returns before it touches the list or the visible flag.
        if (_roleHintPick == null)
        {
            return;
        }

        _visible = visible;
        if (visible)
        {
            PushBack(_attachNode);
        }
        else
        {
            _attachNode.Detach();
        }
        _roleHintPick.gameObject.SetActive(visible);
    }

    public override void OnUpdateTransform(Vector3 screenPos)
    {
        if (_roleHintPick == null)
        {
            return;
        }

        // The bar is hidden only when a coordinate's magnitude exceeds the screen size, e.g. on a
        // 1920-wide screen x = 2000 hides it while x = -50 keeps it shown.
        if (ViMathDefine.Abs(screenPos.x) > Screen.width || ViMathDefine.Abs(screenPos.y) > Screen.height)
        {
            _roleHintPick.gameObject.SetActive(false);
        }
        else
        {
            _roleHintPick.gameObject.SetActive(true);
            Vector3 pos = GlobalGameObject.Instance.UICamera.ScreenToWorldPoint(screenPos);

            _roleHintPick.LateUpdatePos(pos);
        }
    }

    public override void Clear()
    {
        if (_roleHintPick != null)
        {
            // End detaches the node and hides the bar before the bar object is destroyed.
            End();
            Object.Destroy(_roleHintPick.gameObject);
        }
    }
}
