using UnityEngine;

/// <summary>
/// Minimap that pans the scene camera rig when dragged.
/// </summary>
public class BaseWatchScript : MonoBehaviour
{
    public UIWidget Map;
    protected float _offset;
    protected Camera _sceneCamera;
    protected Transform _cameraTran;

    public virtual void Initialize()
    {
        _sceneCamera = GlobalGameObject.Instance.SceneCamera;
        if(_sceneCamera != null)
        {
            // The camera's parent is moved, not the camera itself.
            _cameraTran = _sceneCamera.transform.parent;
        }

        // World units per map pixel, scaled down as the rig's X tilt grows; the tilt is skipped
        // when no camera rig was found.
        _offset = (float)SpaceControllor.CurrentSpace.Config.Area.WidthX / Map.width;
        if(_cameraTran != null)
            _offset *= 1 - (_cameraTran.eulerAngles.x / 360);

        UIEventListener.Get(gameObject).onDrag = OnDragWindow;
    }



    void OnDragWindow(GameObject go, Vector2 delta)
    {
        // Moves against the drag at a tenth of the scale, so the view follows the finger.
        if(_cameraTran == null)
            return;
        _cameraTran.localPosition -= new Vector3(delta.x, 0, delta.y) * (_offset / 10);
    }
}
