/*
 * Shows one recommended item and plays a purchase effect. Initialize starts loading two effect
 * prefabs: the first stays in loader for the flying effect, and the second is instantiated hidden
 * under BuyTxRoot2. PlayBuyEffect spawns three copies of the first prefab that fly along curved
 * paths for DestroyTime seconds. A timer then destroys them, shows BuyTxRoot2 near the end point,
 * and hides it again after another DestroyTime. Both stages share _timer.
 */
using UnityEngine;

/// <summary>
/// 首充推荐单个道具信息
/// </summary>
public class RecommendItemScript : MonoBehaviour
{
    public int ItemID;
    public UISprite BG;
    public UISprite Icon;
    public UILabel Price;
    public UILabel ItemName;
    public UILabel Attribute;
    public UILabel Des;
    public Transform BuyTxRoot;
    public Transform BuyTxRoot2;
    public float DestroyTime = 0.5f;

    private GameObject _txObj1;
    private GameObject _txObj2;
    private GameObject _txObj3;
    private Transform _tran;
    private Vector3 _from = new Vector3(0f, 0f, -100f);
    private Vector3 _to = Vector3.zero;
    /// <summary>
    /// CreateTx instantiates from this loader's TObject, so PlayBuyEffect relies on this load
    /// having completed.
    /// </summary>
    private ResourceRequest<GameObject> loader = new ResourceRequest<GameObject>();
    private VisualLodTickNode _timer = new VisualLodTickNode();

    #region IItemRenderer implementation

    /// <summary>
    /// _tran's local position enters the end-point calculation in PlayBuyEffect; BG stays
    /// transparent until Init.
    /// </summary>
    public void Initialize(Transform tran)
    {
        _tran = tran;
        BG.alpha = 0;
        // Started with no callback; the result is read later through loader.TObject.
        loader.Start("resources/effect/ui_fx/prefabs", "UI_xian_01", false, null, UnityAssisstant.GROUP_RES);
        // loader2 is local; its callback instantiates the second effect once and ends the request.
        ResourceRequest<GameObject> loader2 = new ResourceRequest<GameObject>();
        loader2.Start("resources/effect/ui_fx/prefabs", "UI_xian_01_S", false, OnSpellHintLoaded2,
            UnityAssisstant.GROUP_RES);
    }

    #endregion

    public void Init(int itemID, string strIcon, string itemName,
        int price, string attribute, string des)
    {
        BG.alpha = 1;
        ItemID = itemID;
        Icon.spriteName = strIcon;
        ItemName.text = itemName;
        Price.text = price.ToString();
        Attribute.text = attribute;
        Des.text = des;
    }

    void OnSpellHintLoaded2(ResourceRequestInterface request)
    {
        // This local refers to the finished request passed in, not the loader field.
        ResourceRequest<GameObject> loader = request as ResourceRequest<GameObject>;
        UnityAssisstant.InstantiateAsChild(loader.TObject, BuyTxRoot2);
        loader.End();
        UIHelp.UpdateObjectVisible(BuyTxRoot2.gameObject, false);
    }

    private void CreateTx()
    {
        // Effects from an earlier, unfinished play are removed first, so repeated plays don't
        // stack copies.
        UnityAssisstant.Destroy(ref _txObj1);
        UnityAssisstant.Destroy(ref _txObj2);
        UnityAssisstant.Destroy(ref _txObj3);

        _txObj1 = UnityAssisstant.InstantiateAsChild(loader.TObject, BuyTxRoot);
        _txObj1.transform.localPosition = new Vector3(0, 0, -100);

        _txObj2 = UnityAssisstant.InstantiateAsChild(loader.TObject, BuyTxRoot);
        _txObj2.transform.localPosition = new Vector3(0, 0, -100);

        _txObj3 = UnityAssisstant.InstantiateAsChild(loader.TObject, BuyTxRoot);
        _txObj3.transform.localPosition = new Vector3(0, 0, -100);
    }

    /// <summary>
    /// 开始购买道具特效 道具从大到小 然后返回
    /// </summary>
    public void PlayBuyEffect()
    {
        // BG is hidden for the effect and is not restored here; Init sets it back to 1.
        BG.alpha = 0;
        CreateTx();
        // _to is in BuyTxRoot-local terms and is offset by the item's and _tran's local positions.
        // With both at the origin it is (-780, -180, -100).
        _to = new Vector3(-780 - _tran.localPosition.x, -180 - transform.localPosition.y - _tran.localPosition.y, -100);
        PlayTween(_txObj1, 0);
        PlayTween(_txObj2, 1);
        PlayTween(_txObj3, 2);
        // Detaching first restarts the countdown on a replay; the span is DestroyTime * 1000,
        // which is 500 for the default 0.5.
        _timer.Detach();
        _timer.SetSpan((int)(DestroyTime * 1000f));
        _timer.Attach(OnTweenFinish);
    }

    private Vector3 GetPos(Vector3 pos)
    {
        // Converts a BuyTxRoot-local point to world space, since the path is given to
        // iTween.MoveTo without a local flag.
        Vector3 temp = BuyTxRoot.localToWorldMatrix.MultiplyPoint(pos);
        return temp;
    }

    private void PlayTween(GameObject target, int idx)
    {
        // Path: start, control points at one third and one half of the displacement, then the end.
        // Indices 0, 1 and 2 shift the middle points by +100, 0 and -100 in y, so the copies fan
        // out. For example, with _to (-780,-180), copy 0 passes (-260,40) and then (-390,10).
        Vector3[] path = new Vector3[4];
        path[0] = GetPos(_from);
        path[3] = GetPos(_to);
        switch (idx)
        {
            case 0:
                path[1] = GetPos(new Vector3((_to.x - _from.x) / 3, (_to.y - _from.y) / 3 + 100, -100));
                path[2] = GetPos(new Vector3((_to.x - _from.x) / 2, (_to.y - _from.y) / 2 + 100, -100));
                break;
            case 1:
                path[1] = GetPos(new Vector3((_to.x - _from.x) / 3, (_to.y - _from.y) / 3, -100));
                path[2] = GetPos(new Vector3((_to.x - _from.x) / 2, (_to.y - _from.y) / 2, -100));
                break;
            case 2:
                path[1] = GetPos(new Vector3((_to.x - _from.x) / 3, (_to.y - _from.y) / 3 - 100, -100));
                path[2] = GetPos(new Vector3((_to.x - _from.x) / 2, (_to.y - _from.y) / 2 - 100, -100));
                break;
        }

        iTween.MoveTo(target, iTween.Hash("path", path, "time", DestroyTime));
    }

    private void OnTweenFinish(int deltaTime)
    {
        UnityAssisstant.Destroy(ref _txObj1);
        UnityAssisstant.Destroy(ref _txObj2);
        UnityAssisstant.Destroy(ref _txObj3);
        // BuyTxRoot2 is placed 120 units right of the end point and shown for another DestroyTime.
        BuyTxRoot2.localPosition = new Vector3(_to.x + 120, _to.y, -100);
        UIHelp.UpdateObjectVisible(BuyTxRoot2.gameObject, true);
        _timer.Detach();
        _timer.SetSpan((int)(DestroyTime * 1000f));
        _timer.Attach(PlayEndTx);
    }

    private void PlayEndTx(int deltaTime)
    {
        // Last stage: detaching keeps it from firing again.
        _timer.Detach();
        UIHelp.UpdateObjectVisible(BuyTxRoot2.gameObject, false);
    }
    
    void OnDisable()
    {
        // Stops any pending timer stage when the object is disabled.
        _timer.Detach();
    }
}
