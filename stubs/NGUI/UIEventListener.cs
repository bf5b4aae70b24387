// Stands in for NGUI's UIEventListener: forwards the event messages its GameObject gets to delegates.
using UnityEngine;

/// <summary>
/// Forwards only click, press, drag, drag-over and drag-out; NGUI's listener also forwards hover,
/// select, scroll, drop and key events.
/// </summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;
    public VoidDelegate onDragOver;
    public VoidDelegate onDragOut;

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (onDrag != null) onDrag(gameObject, delta);
    }

    void OnDragOver(GameObject dragged)
    {
        if (onDragOver != null) onDragOver(gameObject);
    }

    void OnDragOut(GameObject dragged)
    {
        if (onDragOut != null) onDragOut(gameObject);
    }

    /// <summary>
    /// The listener of the object, added on first use.
    /// </summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }
}
