// Stands in for NGUI's UICenterOnChild: springs the parent scroll view so a child sits at the clip centre.
using UnityEngine;

/// <summary>
/// Recentres only when a drag of the parent scroll view ends, and has no threshold for flipping to
/// the next page; NGUI's component also recentres when it is enabled.
/// </summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public OnCenterCallback onCenter;
    public float springStrength = 8f;

    UIScrollView _scrollView;

    void Start()
    {
        for (Transform t = transform.parent; t != null && _scrollView == null; t = t.parent)
        {
            _scrollView = t.GetComponent<UIScrollView>();
        }
        if (_scrollView != null)
        {
            _scrollView.onDragFinished += Recenter;
        }
    }

    /// <summary>
    /// After a drag, centres the active child nearest to the clip centre.
    /// </summary>
    void Recenter()
    {
        Transform nearest = null;
        float min = float.MaxValue;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            float d = t.gameObject.activeSelf ? Offset(t).magnitude : float.MaxValue;
            if (d < min)
            {
                min = d;
                nearest = t;
            }
        }
        if (nearest != null)
        {
            CenterOn(nearest);
        }
    }

    Vector3 Offset(Transform target)
    {
        UIPanel panel = _scrollView.panel;
        Vector4 clip = panel.baseClipRegion;
        Vector3 center = new Vector3(clip.x + panel.clipOffset.x, clip.y + panel.clipOffset.y, 0f);
        Vector3 offset = panel.transform.InverseTransformPoint(target.position) - center;
        if (_scrollView.movement == UIScrollView.Movement.Horizontal)
        {
            offset.y = 0f;
        }
        else
        {
            offset.x = 0f;
        }
        offset.z = 0f;
        return offset;
    }

    public void CenterOn(Transform target)
    {
        if (_scrollView != null && _scrollView.panel != null)
        {
            Transform pt = _scrollView.panel.transform;
            SpringPanel.Begin(pt.gameObject, pt.localPosition - Offset(target), springStrength);
        }
        if (onCenter != null)
        {
            onCenter(target.gameObject);
        }
    }
}
