/*
 * Drives a scripted joystick demonstration for the tutorial: once a spell slot is chosen, it moves
 * the thumb sprite over the joystick base and moves or rotates the matching spell hint in the
 * world. GetSpellControllor must run before Unity calls Start, because Start reads the chosen
 * handler and slot index. Start uses them to find the sprites, press the slot's level-up button if
 * it is shown, read the slot's area type and start one of two looping coroutines. Those coroutines
 * only write Dir, a unit direction, and Distance, a 0 to 1 fraction of BackRadius. Update turns
 * them into positions each frame, and OnDisable stops the loops and hides everything.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AmateurFuncMoveSpell : MonoBehaviour
{
    public Vector2 pos = Vector2.zero;
    public Vector2 Dir = Vector2.right;
    public float speed = 2.0f;
    public float interval = 2.0f;

    AreaType m_areaType;

    public GameObject SpellHint;
    public UISprite Hand;
    public UISprite Thumb;
    public UISprite BackJoystick;

    public UIOperateSpellWindow _masterJoystick;

    public bool bStartGuide = false;

    /// <summary>
    /// Start direction and distance of the next random segment. LerpRandomPostion overwrites both
    /// with the target it reached, so each segment starts where the last one ended.
    /// </summary>
    public float oriDistance = 0;
    public Vector2 oriDir = Vector2.up;

    public float Distance = 0;

    /// <summary>
    /// Start and end angles of the ring sweep, in radians once SetAngleRange has run.
    /// </summary>
    Vector2 angleRange = Vector2.up;
    /// <summary>
    /// In Start, 0 selects the ring sweep and any other value selects random moves.
    /// </summary>
    int lerpWay = 0;

    int activeSpellIndex = 0;

    SpellJoystic spellHandler;

    public void SetLerpWay(int i)
    {
        lerpWay = i;
    }

    public void SetAngleRange(int start, int end)
    {
        // Degrees are converted here to the radians that the Cos and Sin calls in the ring sweep
        // expect; for example, 90 becomes about 1.571.
        angleRange = new Vector2(start * Mathf.Deg2Rad, end * Mathf.Deg2Rad);
    }

    public float BackRadius
    {
        // For example, a base width of 200 gives 100. A Distance of 1 puts the thumb on this
        // radius.
        get { return this.BackJoystick.width / 2; }
    }

    void Awake()
    {
        _masterJoystick = ViewControllerManager.ViewGameManager.GetViewController<OperateSpellViewController>().WindowScript;
    }

    void Start()
    {
        SpellHint = spellHandler.Res;
        Thumb = spellHandler.ThumbTransform.GetComponent<UISprite>();
        BackJoystick = spellHandler.AxisTransform.GetComponent<UISprite>();
        BackJoystick.gameObject.SetActive(true);

        // The hand is parented to the thumb, so it follows the thumb wherever SetThumbPos puts it.
        Hand = NGUITools.AddSprite(Thumb.gameObject, UIResourceController.Instance.GetAtlas("UIAmateurAtlas"), "MoveJoystickHand");
        Hand.transform.localPosition = new Vector2(200, -200);
        Hand.height = 400;
        Hand.width = 300;

        // Update returns early until this flag is set, so it never touches Thumb before Start has
        // assigned it.
        bStartGuide = true;

        //新手UI引导中需要取消摇杆图标
        UIButton activeSpell = _masterJoystick.LevelUpBtnList[activeSpellIndex - 1].GetComponent<UIButton>();
        if(activeSpell.gameObject.activeSelf == true)
            activeSpell.onClick[0].Execute();

        // Read once here; SetSpellHintPos branches on this area type every frame.
        m_areaType = (AreaType)PlayerController.Instance.Player.GetSlot(activeSpellIndex).GetArea().Type.Value;

        if (lerpWay == 0)  // 0：圆心对称，1：随机移动
        {
            StartCyclicalLerp();
        }
        else
        {
            StartRandomLerp();
        }
       
    }

    public void ShowSpellHint()
    {
        SpellHintController.Instance.ShowAreaHint(activeSpellIndex);
        SpellHintController.Instance.ShowSpellHint(activeSpellIndex);
    }

    public void HideSpellHint()
    {
        SpellHintController.Instance.HideAreaHint();
        SpellHintController.Instance.HideSpellHint(activeSpellIndex);
    }

    private void SetAttackIconVisible(bool visible)
    {
        _masterJoystick.AttackHint.GetComponent<UISprite>().enabled = visible;
        _masterJoystick.AttackHint.GetComponent<BoxCollider>().enabled = visible;
    }

    public SpellJoystic GetSpellControllor(int i)
    {
        // Start later uses this index for both the level-up button (index minus one) and the
        // player slot.
        activeSpellIndex = i;

        SetAttackIconVisible(false);
        // Any value other than 1, 2 or 3 leaves spellHandler as it was.
        switch (i)
        {
            case 1:
                spellHandler = _masterJoystick.SpellHint1;
                break;
            case 2:
                spellHandler = _masterJoystick.SpellHint2;
                break;
            case 3:
                spellHandler = _masterJoystick.SpellHint3;
                break;
        }

        return spellHandler;
    }

    public void OnDisable()
    {
        if (Hand != null && Hand.gameObject != null)
            Destroy(Hand.gameObject);

        // Puts the thumb back under the current touch position, converted into its parent's local
        // space.
        Vector2 touchPos;
        Vector2 targetPos;
        touchPos = UIHelp.GetTouchPos(this.transform);
        targetPos = UIHelp.GetLocalPos(Thumb.transform.parent, touchPos);
        Thumb.transform.localPosition = targetPos;

        // Both lerp coroutines restart themselves endlessly, so this call is what ends them.
        this.StopAllCoroutines();
        BackJoystick.gameObject.SetActive(false);
        HideSpellHint();
    }

    #region move manually: with random direction
    void StartRandomLerp()
    {
        // The target direction has random components in -1..1 and the target distance lies in
        // 0.4..1, so in this mode the thumb never returns to the centre.
        StartCoroutine(LerpRandomPostion(oriDir, oriDistance,
            new Vector2(Random.Range(-1.0f, 1.0f), Random.Range(-1.0f, 1.0f)), Random.Range(0.4f, 1.0f)));

    }

    IEnumerator LerpRandomPostion(Vector2 oriPos, float oriDistance, Vector2 targetPos, float targetDistance)
    {
        ShowSpellHint();

        float m_curTime = 0;
        while (m_curTime < interval)
        {
            // Time advances at speed times real time, so with interval 2 and speed 2 one segment
            // takes 1 second.
            m_curTime = m_curTime + Time.deltaTime * speed;
            float lerpVal = m_curTime / interval;
            Distance = Mathf.Lerp(oriDistance, targetDistance, lerpVal);
            // Lerping the raw vectors and then normalizing swings the direction from the old
            // heading to the new one.
            Dir = Vector2.Lerp(oriPos, targetPos, lerpVal).normalized;
            yield return null;
        }

        oriDir = targetPos;
        oriDistance = targetDistance;

        // Waits one frame, then starts a fresh coroutine with a new random target, and this one
        // ends.
        yield return null;
        StartRandomLerp();
    }

    #endregion
    
    #region move manually：have a ring shape rule

    void StartCyclicalLerp()
    {
        StartCoroutine(LerpCyclicalPosition());
    }

    IEnumerator LerpCyclicalPosition()
    { 
        Distance = 0;
        float m_curAngle = 0;

        // The minus on Sin makes increasing angles turn clockwise on screen; for example, angle 0
        // gives (1, 0) and about 1.571 gives (0, -1).
        Dir = new Vector2(Mathf.Cos(angleRange.x), -Mathf.Sin(angleRange.x));

        ShowSpellHint();
        // First phase: the direction stays at the start angle while Distance grows from 0 to 1
        // over 1/speed seconds, which is 0.5 seconds at speed 2.
        while(m_curAngle*speed<1)
        {
            m_curAngle += Time.deltaTime;
            Distance = Mathf.Lerp(0,1,m_curAngle*speed);
            yield return null;
        }
        yield return null;

        m_curAngle = angleRange.x;
        // Second phase: the angle advances by speed radians per second. The check comes after Dir
        // is set, so the last frame points slightly past the end angle.
        while (true)
        {
            m_curAngle = m_curAngle + Time.deltaTime * speed;
            Dir = new Vector2(Mathf.Cos(m_curAngle), -Mathf.Sin(m_curAngle));
            if (m_curAngle > angleRange.y) break;
            yield return null;
        }

        // Holds the end pose, then hides the hint, snaps back to the centre and pauses again
        // before the next cycle.
        yield return new WaitForSeconds(0.3f);

        HideSpellHint();

        Distance = 0;

        Dir = new Vector2(Mathf.Cos(angleRange.x), -Mathf.Sin(angleRange.x));
        yield return new WaitForSeconds(0.4f);

        StartCyclicalLerp();
    }

    #endregion
    void Update()
    {
        if (!bStartGuide) return;

        SetThumbPos(Distance, Dir);

        // The angle to up is unsigned, 0 to 180 degrees. SetSpellHintPos recomputes it for rect
        // and sector areas anyway.
        Vector2 delta = Thumb.transform.localPosition.normalized;
        Vector2 up = Vector2.up;
        float fangle = Vector2.Angle(delta, up);
        SetSpellHintPos(fangle, Distance, Dir);
    }

    public void SetThumbPos(float distance, Vector2 dir)
    {
        // For example, BackRadius 100, distance 0.5 and dir (1, 0) give (50, 0).
        pos = BackRadius * distance * dir;   
        Thumb.transform.localPosition = pos;
    }

    public void SetSpellHintPos(float angle, float distance, Vector2 delta)
    {
        // The hint radius shrinks with the thumb distance: half the controller radius at distance
        // 1, and zero at the centre.
        float radius = SpellHintController.Instance.GetRadius() * 0.5f * distance;
        // Adds one unit along the direction on top of the position SetThumbPos has just written.
        Thumb.transform.localPosition += new Vector3(delta.x, delta.y);

        if (SpellHint != null)
        {
            if (m_areaType == AreaType.ROUND)
            {
                // Screen x and y map to world x and z. This adds to the current position every
                // frame, so the hint keeps drifting until the clamp below stops it.
                SpellHint.transform.position += new Vector3(delta.x, 0, delta.y) * radius;
            }
            else if (m_areaType == AreaType.RECT || m_areaType == AreaType.SECTOR)
            {
                Vector2 vectorMove = Thumb.transform.localPosition.normalized;
                Vector2 up = new Vector2(0, 1);

                angle = Vector2.Angle(vectorMove, up);
                // Vector2.Angle has no sign, so the side of x that the thumb is on picks the
                // rotation direction. When x is exactly 0, the rotation is left unchanged.
                if (Thumb.transform.localPosition.x > 0.0f)
                {
                    SpellHint.transform.rotation = Quaternion.Euler(new Vector3(0, angle, 0));
                }
                else if (Thumb.transform.localPosition.x < 0.0f)
                {
                    SpellHint.transform.rotation = Quaternion.Euler(new Vector3(0, -angle, 0));
                }
            }

            Vector3 PlayerPosition = MathConvert.Convert(PlayerController.Instance.EntityControllor.VisualEntity.Position);
            float distanceToPlayer = Vector3.Distance(SpellHint.transform.position, PlayerPosition);
            // Keeps the hint within radius of the player; for example, with radius 3 a hint 5 away
            // is moved to 3 away on the same line.
            if (distanceToPlayer > radius)
            {
                SpellHint.transform.position = (SpellHint.transform.position - PlayerPosition).normalized * radius + PlayerPosition;
            }
        }
    }
}
