/*
 * Marks where a dragged rune may land. Each container hides its white circle at start and shows it
 * while an empty container has a rune of the same size dragged over it. The static IsMove flag,
 * raised and cleared by FuwenDragItem, is shared by every container.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 符文容器，继承UIDragDropContainer
/// </summary>
public class FuwenDropContainer : UIDragDropContainer {
    public bool IsBigFuwen;          //是否是大符文容器
    public GameObject WhiteCir;      //符文的白圆圈
    /// <summary>
    /// FuwenDragItem sets this when a rune is dropped here and clears it when the rune is dragged
    /// away.
    /// </summary>
    public bool IsHasFuwen;          //该容器是否存放过符文
    public bool IsInBagContainer;    //是不是背包中的容器
    
    private static bool _isMove = false;
    public static bool IsMove {
        get {
            return _isMove;
        }
        set{
            _isMove = value;
        }
    }
    
    protected override void Start() {
        UIHelp.UpdateObjectVisible(WhiteCir, false);
		base.Start();
		UIEventListener listen = UIEventListener.Get(gameObject);
		listen.onDragOver += OnDragOverMsg;
		listen.onDragOut += OnDragOutMsg;
    }
	
	//拖拽经过
	private void OnDragOverMsg (GameObject go) {
		// Hover events that happen outside a rune drag are ignored.
		if (!_isMove) {
		    return;
		}
		
		//已有符文时无白色圆圈
		if (IsHasFuwen) {
		    return;
		}
		
		// Only the first dragged item is checked, and only if it is a rune.
		List<UIDragDropItem> drogItemList = UIDragDropItem.draggedItems;
		if (drogItemList.Count == 0) {
		    return;
		}
		
	    FuwenDragItem fdi = drogItemList[0] as FuwenDragItem;
	    if (fdi == null) {
			return;
		}
		
		// A big rune lights only big containers, and a small rune lights only small ones.
		if (fdi.IsBigFuwen && IsBigFuwen) {
			UIHelp.UpdateObjectVisible(WhiteCir, true);
		} else if(!fdi.IsBigFuwen && !IsBigFuwen){
			UIHelp.UpdateObjectVisible(WhiteCir, true);
		}
	}
	
	//拖拽退出
	private void OnDragOutMsg (GameObject go) {
		if (!_isMove) {
		    return;
		}
		
		//已有符文时无白色圆圈
		if (IsHasFuwen) {
		    return;
		}
		
		// Occupied containers skip the hide as well, matching the check on hover.
		UIHelp.UpdateObjectVisible(WhiteCir, false);
	}
}
