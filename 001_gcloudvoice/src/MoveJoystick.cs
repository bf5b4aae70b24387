/*
 * Movement joystick. A press places the axis at the touch point, within bounds around its starting
 * screen position. Dragging offsets the thumb from that point, up to ThumbMaxRadius, and reports
 * the drag angle; release sets axis and thumb back to local zero and hides the direction border.
 * While a drag lasts, a tick node also re-sends the last angle on its own schedule, so a held but
 * unmoving thumb keeps reporting, until ResetAxis detaches it.
 */
using UnityEngine;

public class MoveJoystick : Joystic
{
    public UIDelegate.Dele                  OnPressedCallback;
    public UIDelegate.Dele                  OnReleasedCallback;
    public UIDelegate.Dele<float>           OnDragingCallback;
    public Transform                        BorderTransform;
	public Vector2							AxisScreenPositionOffsetMin;
	public Vector2							AxisScreenPositionOffsetMax;

	private	Vector2							_vector;
    private UISprite                        _borderSprite;
    private VisualLodTickNode               _tickNode = new VisualLodTickNode();

    private void Start()
    {
        _borderSprite = BorderTransform.GetComponentInChildren<UISprite>();
        ThumbTransform.localPosition = Vector2.zero;
        _axisOriginalScreenPosition = GlobalGameObject.Instance.UICamera.WorldToScreenPoint(AxisTransform.position);
        HideBorder();
    }

    private void OnPress(bool isPress)
	{
        if (isPress)
        {
            MoveAxis(UICamera.lastEventPosition, true);
            if (OnPressedCallback != null)
            {
                OnPressedCallback();
            }
        }
        else
        {
            ResetAxis();
            if (OnReleasedCallback != null)
            {
                OnReleasedCallback();
            }
        }
	}

    private void OnDragStart()
    {
        MoveAxis(UICamera.lastEventPosition, false);
        // Starts periodic angle reports for this drag; the node stays attached until ResetAxis
        // runs on release.
        _tickNode.SetSpan(1000);
        _tickNode.Attach(OnTickUpdate);
    }

    private void OnDrag()
    {
        MoveAxis(UICamera.lastEventPosition, false);
    }

    private void Update()
    {
        UpdateAxisPosition();
    }

    private void OnTickUpdate(int deltaTime)
    {
        if(OnDragingCallback != null)
        {
            OnDragingCallback(GetAngle(_vector));
        }
    }

    public void ResetAxis()
    {
        _tickNode.Detach();
        AxisTransform.localPosition = Vector3.zero;
        ThumbTransform.localPosition = Vector3.zero;
        HideBorder();
    }

	private	void MoveAxis(Vector2 position, bool isDown)
	{
        // A press, or the first event while both positions are still zero, only places the axis
        // and leaves the thumb where it is.
        if (isDown || (_axisCurrentScreenPosition == Vector2.zero && _axisTargetScreenPosition == Vector2.zero))
        {
            _axisCurrentScreenPosition = GetFixAixsScreenPosition(position);
            _axisTargetScreenPosition = _axisCurrentScreenPosition;
            AxisTransform.position = GlobalGameObject.Instance.UICamera.ScreenToWorldPoint(_axisCurrentScreenPosition);
            return;
        }

        Vector2 vector = position - _axisCurrentScreenPosition;
        float distance = vector.magnitude;
        // The thumb follows the finger but is capped at ThumbMaxRadius: with a radius of 100, an
        // offset of (120, 160) has length 200, so the thumb sits at (60, 80).
        ThumbTransform.localPosition = distance <= ThumbMaxRadius ? vector: vector.normalized * ThumbMaxRadius;

		_vector = vector;
        if(OnDragingCallback != null)
        {
            OnDragingCallback(GetAngle(vector));
        }
        // Offsets shorter than ThumbMinRadius count as no direction and hide the border; the angle
        // callback above has already fired either way.
        if (distance < ThumbMinRadius)
        {
            UpdateAxis(Vector2.zero);
        }
        else
        {
            UpdateAxis(vector);
        }
	}

	private	void UpdateAxis(Vector2 axis)
	{
		if (_axis != axis)
		{
			_axis = axis;
		}
        if (_axis == Vector2.zero)
        {
            HideBorder();
        }
        else
        {
            ShowBorder(_axis);
        }
    }

	private	void HideBorder()
	{
        _borderSprite.alpha = 0;
    }

	private	void ShowBorder(Vector2 axis)
	{
        // Unity's z rotation is counter-clockwise, so negating the clockwise-positive angle turns
        // the border toward the drag; a drag to the right (90) gives -90.
        BorderTransform.eulerAngles = new Vector3(0, 0, -GetAngle(axis));
        _borderSprite.alpha = 1;
    }

	private	void UpdateAxisPosition()
	{
        if (_axisCurrentScreenPosition != _axisTargetScreenPosition)
        {
            Vector2 offsetPos = _axisTargetScreenPosition - _axisCurrentScreenPosition;
            // Each frame the axis moves a third of the remaining gap, so a 90 pixel gap closes by
            // 30, then 20, and the axis snaps once the gap is 1 pixel or less.
            Vector2 stepPos = (_axisTargetScreenPosition - _axisCurrentScreenPosition) / 3.0f;
            if (offsetPos.magnitude <= 1.0f)
            {
                _axisCurrentScreenPosition = _axisTargetScreenPosition;
            }
            else
            {
                _axisCurrentScreenPosition += stepPos;
            }
            AxisTransform.position = GlobalGameObject.Instance.UICamera.ScreenToWorldPoint(_axisCurrentScreenPosition);
        }		
	}

    private Vector2 GetFixAixsScreenPosition(Vector2 axisScreenPosition)
    {
        // Each coordinate is passed to UIHelp.ValueInRange with bounds made from the starting
        // screen position plus the min and max offsets; a starting x of 200 with offsets -50 and
        // 150 gives bounds 150 and 350.
        axisScreenPosition.x = UIHelp.ValueInRange(axisScreenPosition.x,
            _axisOriginalScreenPosition.x + AxisScreenPositionOffsetMin.x,
            _axisOriginalScreenPosition.x + AxisScreenPositionOffsetMax.x);
        axisScreenPosition.y = UIHelp.ValueInRange(axisScreenPosition.y,
            _axisOriginalScreenPosition.y + AxisScreenPositionOffsetMin.y,
            _axisOriginalScreenPosition.y + AxisScreenPositionOffsetMax.y);
        return axisScreenPosition;
    }
}
