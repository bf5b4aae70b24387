// Stands in for NGUI's UIDragDropItem: follows OnDragStart/OnDrag/OnDragEnd and drops into the container under the pointer.
using System.Collections.Generic;
using UnityEngine;

public class UIDragDropItem : MonoBehaviour
{
    public enum Restriction
    {
        None,
        Horizontal,
    }

    /// <summary>
    /// Items being dragged now.
    /// </summary>
    public static List<UIDragDropItem> draggedItems = new List<UIDragDropItem>();

    /// <summary>
    /// Horizontal: a drag starts only when the touch has moved more sideways than up or down.
    /// </summary>
    public Restriction restriction = Restriction.None;
    /// <summary>
    /// Drag a copy and leave the original in place.
    /// </summary>
    public bool cloneOnDrag = false;

    UIDragDropItem _dragged;
    Transform _startParent;

    protected virtual void OnDragStart()
    {
        if (!enabled || _dragged != null)
        {
            return;
        }
        Vector2 d = UICamera.currentTouch.totalDelta;
        if (restriction == Restriction.Horizontal && Mathf.Abs(d.x) < Mathf.Abs(d.y))
        {
            return;
        }
        StartDragging();
    }

    public virtual void StartDragging()
    {
        _dragged = this;
        _startParent = transform.parent;
        if (cloneOnDrag)
        {
            GameObject clone = Object.Instantiate(gameObject);
            clone.transform.parent = transform.parent;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localScale = transform.localScale;
            _dragged = clone.GetComponent<UIDragDropItem>();
            _dragged.cloneOnDrag = false;
            _dragged._startParent = transform.parent;
            _dragged.OnClone(gameObject);
        }
        draggedItems.Add(_dragged);
    }

    /// <summary>
    /// Called on the copy, with the original it was made from.
    /// </summary>
    protected virtual void OnClone(GameObject original)
    {
    }

    void OnDrag(Vector2 delta)
    {
        if (_dragged != null)
        {
            _dragged.transform.localPosition += new Vector3(delta.x, delta.y, 0f);
        }
    }

    void OnDragEnd()
    {
        if (_dragged == null)
        {
            return;
        }
        UIDragDropItem item = _dragged;
        _dragged = null;
        draggedItems.Remove(item);
        item.OnDragDropRelease(UICamera.hoveredObject);
    }

    /// <summary>
    /// Dropped on surface: into its container when it is one, else back to where the drag began.
    /// </summary>
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        UIDragDropContainer container = surface != null ? surface.GetComponent<UIDragDropContainer>() : null;
        if (container != null)
        {
            transform.parent = container.reparentTarget != null ? container.reparentTarget : container.transform;
        }
        else
        {
            transform.parent = _startParent;
        }
        OnDragDropEnd();
    }

    protected virtual void OnDragDropEnd()
    {
        _startParent = null;
    }

    protected virtual void OnDisable()
    {
        if (_dragged != null)
        {
            draggedItems.Remove(_dragged);
            _dragged = null;
        }
    }
}
