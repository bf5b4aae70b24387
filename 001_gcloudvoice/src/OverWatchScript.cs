/*
 * Minimap overview that lets the player aim the camera by touching the map. Pressing shows a
 * target marker at the clamped touch point and jumps the camera rig to the matching world spot.
 * Dragging moves both by the touch delta from the last point stored in _pos. Releasing hides the
 * marker and, unless IsDeath is set, asks CameraController to restore its position.
 */
using UnityEngine;

public class OverWatchScript : BaseWatchScript
{
    public UISprite TargetSprite;

    float _maxWidth;
    float _maxHeight;
    bool _isDeath;
    Vector3 _pos = Vector3.zero;

    public bool IsDeath
    {
        get { return _isDeath; }
        set { _isDeath = value; }
    }

    public override void Initialize()
    {
        base.Initialize();
        // This replaces the drag handler the base Initialize just set, so map drags follow the
        // touch point instead of the raw delta.
        UIEventListener.Get(gameObject).onDrag = OnDragMap;
        UIEventListener.Get(gameObject).onPress = OnPressMap;
        UIHelp.UpdateObjectVisible(TargetSprite.gameObject, false);

        // Half the map minus half the marker keeps the marker inside the map; e.g. a 200-wide map
        // and a 20-wide marker clamp x to -90..90.
        _maxWidth = Map.localSize.x / 2 - TargetSprite.localSize.x / 2;
        _maxHeight = Map.localSize.y / 2 - TargetSprite.localSize.y / 2;
    }

    void OnPressMap(GameObject go, bool isDown)
    {
        if(isDown)
        {
            UIHelp.UpdateObjectVisible(TargetSprite.gameObject, true);
            Vector3 currentPosition = GetCurrentLocalPos();
            TargetSprite.transform.localPosition = currentPosition;
            if(_cameraTran != null)
                _cameraTran.localPosition = new Vector3(currentPosition.x * _offset, _cameraTran.localPosition.y, currentPosition.y * _offset);
            _pos = TargetSprite.transform.localPosition;
        }
        else
        {
            if(!IsDeath)
            {
                CameraController.Instance.RecoverPosition();
            }

            UIHelp.UpdateObjectVisible(TargetSprite.gameObject, false);
            _pos = Vector3.zero;
        }
    }

    void OnDragMap(GameObject go, Vector2 deltaPos2)
    {
        Vector3 currentPos = GetCurrentLocalPos();
        Vector3 deltaPos = currentPos - _pos;
        _pos = currentPos;

        TargetSprite.transform.localPosition += deltaPos;
        if(_cameraTran != null)
            _cameraTran.localPosition += new Vector3(deltaPos.x, 0, deltaPos.y) * _offset;
    }

    Vector3 GetCurrentLocalPos()
    {
        Vector2 pos = UICamera.currentTouch.pos;
        pos = UIHelp.GetLocalPos(transform, pos);
        float x = pos.x;
        float y = pos.y;
        if (x > _maxWidth)
        {
            x = _maxWidth;
        }

        if (x < -_maxWidth)
        {
            x = -_maxWidth;
        }

        if (y > _maxHeight)
        {
            y = _maxHeight;
        }

        if (y < -_maxHeight)
        {
            y = -_maxHeight;
        }

        pos = new Vector2(x, y);

        return pos;
    }
}
