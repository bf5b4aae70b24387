// Stands in for NGUI's UICamera: the state of the current UI event (camera, position, touch, hovered object).
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 totalDelta;
    }

    /// <summary>
    /// The camera that sees the UI; the first UICamera to wake up sets it.
    /// </summary>
    public static Camera currentCamera;
    public static Vector2 lastEventPosition;
    public static MouseOrTouch currentTouch = new MouseOrTouch();
    /// <summary>
    /// The object under the pointer, where a dragged item is dropped.
    /// </summary>
    public static GameObject hoveredObject;

    void Awake()
    {
        if (currentCamera == null)
        {
            currentCamera = GetComponent<Camera>();
        }
    }
}
