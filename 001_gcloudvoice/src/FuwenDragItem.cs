/*
 * Moves runes between bag containers and rune slots by drag and drop. Picking up a rune drags a
 * clone, whose OnClone remembers the original and dims it. On release, the clone either builds a
 * new rune in an empty drop container of the same size and destroys itself and the original, or
 * restores the original and destroys only itself. The static FuwenDropContainer.IsMove flag stays
 * raised for the whole drag so containers show their hover circle. Items outside the bag report
 * the start and end of a drag through OnDragingCallback.
 */
using UnityEngine;

/// <summary>
/// 符文容器，继承UIDragDropItem
/// </summary>
public class FuwenDragItem : UIDragDropItem {
    public UIDelegate.Dele<bool> OnDragingCallback;         //拖拽中回调

    public int ID;                       //符文ID
    public bool IsBigFuwen;              //是否大符文
    public UISprite FuWenIcon;           //符文图标
    public UILabel FuWenLevel;           //符文等级
    public UISprite FuWenExp;            //符文升级进度条
    public UILabel FuWenExpValue;        //升级进度数值
    public UIPanel DragDropRoot;         //拖拽根节点
    public UISprite FuwenBg;             //符文背景
    public UIGrid TargetGrid;            //所拖拽到的Grid（刷新Grid用）
    public bool IsInBagContainer;        //是否是背包中的Item

    private GameObject _dragParent;

    //开启背包
    public void UpdateBgSH(bool isOpen) {
        if (IsInBagContainer) {
            if (isOpen) {
                FuwenBg.spriteName = "fuwen_1_sh";
            } else {
                FuwenBg.spriteName = "fuwen_1";
            }
        }
    }

    //拖拽开始
    public override void StartDragging() {
        // Items outside the bag need OnDragingCallback to be set.
        if (!IsInBagContainer) {
            OnDragingCallback(true);
        }
        FuwenDropContainer.IsMove = true;
        base.StartDragging();
    }

    //拖拽时状态
    protected override void OnClone(GameObject dragParent) {
        // This runs on the clone; dragParent is the rune that was picked up.
        UIHelp.UpdateObjectVisible(FuwenBg.gameObject, false);

        //重置根节点
        base.transform.parent = DragDropRoot.transform;

        _dragParent = dragParent;
        // A copy gets no callbacks: it tells the window of its drop as the original would.
        OnDragingCallback = dragParent.GetComponent<FuwenDragItem>().OnDragingCallback;
        // The original stays dimmed at 0.6 until the drop either restores it or destroys it.
        _dragParent.GetComponent<UIWidget>().alpha = 0.6f;
    }

    //拖拽容器放手
    protected override void OnDragDropRelease(GameObject surface) {
        //拖拽结束
        if (!IsInBagContainer) {
            OnDragingCallback(false);
        }

        FuwenDropContainer.IsMove = false;

        FuwenDropContainer fc = surface != null ? surface.GetComponent<FuwenDropContainer>() : null;
        // Only a drop on an empty container of the rune's size moves the rune; anything else restores
        // the original.
        if (fc != null && !fc.IsHasFuwen && fc.IsBigFuwen == IsBigFuwen) {
            // Dropping from one bag container onto another changes nothing: the original is
            // restored and the clone is discarded.
            if (IsInBagContainer && fc.IsInBagContainer) {
                ResetAlphaState();
                OnDragDropEnd();
                return;
            }

            if (!IsInBagContainer) {
                // The original's parent is the slot it came from, which is now marked empty.
                _dragParent.transform.parent.GetComponent<FuwenDropContainer>().IsHasFuwen = false;
            }

            if (fc.IsInBagContainer) {
                UIHelp.UpdateObjectVisible(FuwenBg.gameObject, true);
                IsInBagContainer = true;
            } else {
                // The target was checked to be empty, so this marks it as filled.
                fc.IsHasFuwen = !fc.IsHasFuwen;
                IsInBagContainer = false;
            }

            // The new rune is copied from this clone, so it keeps the clone's size flag, grid and
            // the IsInBagContainer value just set.
            CreateNewFuwenItem(fc, !fc.IsInBagContainer);

            NGUITools.Destroy(gameObject);
            NGUITools.Destroy(_dragParent);
        } else {
            // A drop on nothing, or on an occupied or wrong-size container, leaves the rune where
            // it was.
            ResetAlphaState();
        }

        OnDragDropEnd();
    }

    //恢复基本状态
    private void ResetAlphaState() {
        _dragParent.GetComponent<UIWidget>().alpha = 1f;
        NGUITools.Destroy(gameObject);
    }

    //创建新的符文节点
    private void CreateNewFuwenItem(FuwenDropContainer fuwenContainer, bool isBig) {
        // The collider is turned back on before copying so that the new rune can be picked up.
        gameObject.GetComponent<BoxCollider>().enabled = true;
        GameObject go = UnityAssisstant.Instantiate(gameObject);
        FuwenDragItem fdi = go.GetComponent<FuwenDragItem>();
        // Made from the dragged copy: dragged again as a copy, telling the window as the original did.
        fdi.cloneOnDrag = true;
        fdi.OnDragingCallback = OnDragingCallback;

        //调整节点命名
        if (fdi.IsBigFuwen) {
            go.name = "HighFuWenTemplet";
        } else {
            go.name = "LowFuWenTemplet";
        }

        // The new rune is placed at the container's reparent target, centred.
        go.transform.parent = fuwenContainer.reparentTarget;
        go.transform.localPosition = Vector3.zero;

        //调整大小
        if (isBig) {
            go.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
            fdi.restriction = Restriction.None;
        } else {
            go.transform.localScale = Vector3.one;
            fdi.restriction = Restriction.Horizontal;
        }

        //刷新Grid
        fdi.TargetGrid.repositionNow = true;
    }
}
