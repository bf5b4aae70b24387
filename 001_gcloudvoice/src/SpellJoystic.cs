/*
 * Skill button joystick that also holds the skill's cooldown text, masks and cooldown fill tween.
 * A press centres the axis on the finger, and dragging moves the thumb up to ThumbMaxRadius. When
 * Res is set, the drag steers the aiming object by Type: 1 sets its local x and z, and 2 or 3 turn
 * it about its local Y axis. On release, a drag with Res set reports the ID with the aimed
 * position (Type 1) or angle (Type 2 or 3); any other release reports the ID alone.
 */
using UnityEngine;

public class SpellJoystic : Joystic
{
    public UIDelegate.Dele<int>                 OnSpellPressingCallback;
    public UIDelegate.Dele<int>                 OnSpellReleasedCallback;
    /// <summary>
    /// Static, so it is shared by every spell joystick and fired by any of them when a drag starts.
    /// </summary>
    public static UIDelegate.Dele               OnSpellDragStartCallback;
    public UIDelegate.Dele<int, ViVector3>      OnSpellReleasedPosCallBack;
    public UIDelegate.Dele<int, float>          OnSpellReleasedAngleCallBack;
    public int                                  ID;
    public int                                  Type;
    public UISprite SkillIcon;
    public UILabel Cooling;
    public GameObject TouchJoystic;
    public GameObject Mask;
    public GameObject UnSkillMask;
    public TweenFill TweenSkillLoad; // 技能cd切图动画
    
    private float                               _fixLenght = 8;
    private float                               _axisRadius;
    private bool                                _isDrag;
    private float                               _angle;
    private GameObject                          _res;

    public GameObject Res
    {
        get { return _res;}
        set { _res = value; }
    }

    public void Initialize()
    {
        Cooling.text = string.Empty;
        // The button starts with the mask shown and the disabled overlay and touch joystick
        // hidden.
        Mask.SetActive(true);
        UnSkillMask.SetActive(false);
        TouchJoystic.SetActive(false);
        TweenSkillLoad.ResetToBeginning();
        
    }

    public void SetSkillIcon(string spriteName)
    {
        if (string.IsNullOrEmpty(spriteName))
            return;

        if (SkillIcon.atlas.GetSprite(spriteName) == null)
            return;

        SkillIcon.spriteName = spriteName;
    }

    public void SetCoolingValue(string value)
    {
        Cooling.text = value;
    }

    public void SetMaskVisble(bool visible)
    {
        Mask.SetActive(visible);
    }

	public void SetTouchJoystick(bool visible)
    {
        TouchJoystic.SetActive(visible);
    }

    public void SetSkillEnable(bool visible)
    {
        UnSkillMask.SetActive(visible);
    }

    public void SetSkillCDLoad(bool start,int time)
    {
        TweenSkillLoad.ResetToBeginning();
        // Passing false leaves the fill reset and stopped.
        TweenSkillLoad.enabled = start;
        if (start)
        {
            TweenSkillLoad.duration = ViInt.Convert(time);
            TweenSkillLoad.PlayForward();
        }
    }

	private	void Start()
	{
        // The axis sprite's width is cached to scale thumb offsets into world units.
        _axisRadius = AxisTransform.GetComponent<UISprite>().width;
        ThumbTransform.localPosition = Vector2.zero;
        _axisOriginalScreenPosition = GlobalGameObject.Instance.UICamera.WorldToScreenPoint(AxisTransform.position);
    }

    public void ResetAxis()
    {
        AxisTransform.position = GlobalGameObject.Instance.UICamera.ScreenToWorldPoint(_axisOriginalScreenPosition);
        ThumbTransform.localPosition = Vector2.zero;
    }

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            MoveAxis(UICamera.lastEventPosition, true);
            if (OnSpellPressingCallback != null)
            {
                OnSpellPressingCallback(ID);
            }
        }
        else
        {
            // Manual release needs both a real drag and an aiming object; a tap falls through to
            // AutoSpell.
            if (_isDrag && _res != null)
            {
                ManualSpell();
            }
            else
            {
                AutoSpell();
            }
            ResetAxis();
            // Cleared so the next press starts as a tap.
            _isDrag = false;
        }
    }

    private void OnDragStart()
    {
        _isDrag = true;
        MoveAxis(UICamera.lastEventPosition, false);
        if (OnSpellDragStartCallback != null)
        {
            OnSpellDragStartCallback();
        }
    }

    void OnDrag()
    {
        MoveAxis(UICamera.lastEventPosition, false);
    }

    private void MoveAxis(Vector2 position, bool isDown)
	{
        if (isDown || (_axisCurrentScreenPosition == Vector2.zero && _axisTargetScreenPosition == Vector2.zero))
        {
            // Unlike the move joystick, a press neither bounds nor moves the axis transform and
            // does not return, so the thumb is recentred with a zero offset.
            _axisCurrentScreenPosition = position;
            _axisTargetScreenPosition = _axisCurrentScreenPosition;
        }

        Vector2 vector = position - _axisCurrentScreenPosition;
        float distance = vector.magnitude;
        // With ThumbMaxRadius 60, an offset of (0, 120) is cut to (0, 60); this capped offset also
        // drives the aiming object.
        vector = distance <= ThumbMaxRadius ? vector : vector.normalized * ThumbMaxRadius;

        ThumbTransform.localPosition = vector;

        if (_res == null)
            return;

        if (Type == 1)
        {
            _res.transform.localPosition = GetFixWorldPosition(vector);
        }
        else if(Type == 2 || Type == 3)
        {
            _angle = GetAngle(vector);
            _res.transform.localEulerAngles = new Vector3(0, _angle, 0);
        }
	}

    private void AutoSpell()
    {
        if(OnSpellReleasedCallback != null)
        { 
            OnSpellReleasedCallback(ID);
        }
    }

    private void ManualSpell()
    {
        if (Type == 1)
        {
			if (OnSpellReleasedPosCallBack != null)
            {
                OnSpellReleasedPosCallBack(ID, MathConvert.Convert(_res.transform.position));
            }
        }
        else if (Type == 2 || Type == 3)
        {
            if (OnSpellReleasedAngleCallBack != null)
            {
                OnSpellReleasedAngleCallBack(ID,_angle);
            }
        }
    }

    private Vector3 GetFixWorldPosition(Vector2 vector)
    {
        // The radius cancels out, so rate is 1/8 (from _fixLenght 8) whenever the radius is
        // non-zero.
        float rate = 1.0f / SpellHintController.Instance.GetRadius() * (SpellHintController.Instance.GetRadius() / _fixLenght);
        // With an axis width of 100, a thumb offset of (60, 0) becomes (0.75, 0); screen y is
        // returned as z, so vertical drags move the object along z.
        Vector2 vec2 = rate * vector * 10.0f / _axisRadius;

        return new Vector3(vec2.x,0,vec2.y);
    }
}
