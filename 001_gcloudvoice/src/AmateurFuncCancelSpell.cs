/*
 * Loops a demonstration of dragging the slot-2 spell joystick toward its cancel button. A hand
 * sprite and the thumb follow a lerped path, the cancel button shows in the second half of each
 * pass, and the spell's area hint moves or turns to match. OnEnable gathers the joystick parts,
 * shows the hints and starts the coroutine, which restarts itself after each pass. OnDisable stops
 * it, resets the thumb to the touch point and hides everything.
 */
using UnityEngine;
using System.Collections;
using Data;

/// <summary>
/// 用于新手导航技能中取消技能的引导
/// </summary>
public class AmateurFuncCancelSpell : MonoBehaviour
{
    AreaType m_areaType;

    public GameObject SpellHint;
    public UIOperateSpellWindow _masterJoystick;
    public UISprite Hand, Thumb, BackJoystick;
    public Vector2 startPoint;
    public Vector2 endPoint = new Vector2(50, 400);
    public float speed = 2f;
    public float interval = 2f;
    public readonly Vector2 HandPosBias = new Vector2(200, -200);
    public bool bStartGuide = false;
    float m_ThumbRadius;
    float distance;
    void Start()
    {

    }

    void OnEnable()
    {
        _masterJoystick = ViewControllerManager.ViewGameManager.GetViewController<OperateSpellViewController>().WindowScript;
        SpellHint = _masterJoystick.SpellHint2.Res;
        Thumb = _masterJoystick.SpellHint2.ThumbTransform.GetComponent<UISprite>();
        BackJoystick = _masterJoystick.SpellHint2.AxisTransform.GetComponent<UISprite>();
        
        // Half the backing width: the thumb's travel limit and the unit in which the path distance
        // is measured.
        m_ThumbRadius =  BackJoystick.width * 0.5f;
        SpellHintController.Instance.ShowAreaHint(2);
        SpellHintController.Instance.ShowSpellHint(2);
        Hand = NGUITools.AddSprite(Thumb.gameObject, UIResourceController.Instance.GetAtlas("UIAmateurAtlas"), "MoveJoystickHand", int.MaxValue);
        Hand.transform.localPosition = HandPosBias;
        Hand.height = 400;
        Hand.width = 300;
        bStartGuide = true;
        m_areaType = (AreaType)PlayerController.Instance.Player.GetSlot(2).GetArea().Type.Value;
        StartLerp();
    }
    void OnDisable()
    {
        bStartGuide = false;
        Vector2 ThumbPos = UIHelp.GetTouchPos(transform);
        Vector2 hotPos = UIHelp.GetLocalPos(Thumb.transform.parent, ThumbPos);
        Thumb.transform.localPosition = hotPos;
        // Removes the Hand sprite that OnEnable added under Thumb.
        NGUITools.DestroyChildren(Thumb.transform);
        StopAllCoroutines();
        BackJoystick.gameObject.SetActive(false);
        SetCancelBtnVisible(false);
        SpellHintController.Instance.HideAreaHint();
        SpellHintController.Instance.HideSpellHint(2);
    }
    public void OnDestroy()
    {

    }
    void StartLerp()
    {
        StartCoroutine(LerpPostion(startPoint, endPoint));
    }
    IEnumerator LerpPostion(Vector2 startPos, Vector2 endPos)
    {
        float m_curTime = 0;
        while (m_curTime < interval)
        {
            // With speed 2 and interval 2, lerpval goes from 0 to 1 in about one second. A final
            // step past 1 is clamped by Vector2.Lerp.
            m_curTime += Time.deltaTime * speed;
            float lerpval = m_curTime / interval;
            if (lerpval > 0.5f) { SetCancelBtnVisible(true); }
            else { SetCancelBtnVisible(false); }
            Vector2 m_curPos = Vector2.Lerp(startPos, endPos, lerpval);
            // Measured in thumb radii and capped at 1. With radius 100 and startPoint at zero, the
            // point (25, 200) gives about 2.02, which is capped to 1, so the thumb sits on the
            // rim.
            distance = Vector2.Distance(startPoint, m_curPos) / m_ThumbRadius;
            distance = Mathf.Min(distance, 1);
            Thumb.transform.localPosition = distance * (m_curPos - startPos).normalized * m_ThumbRadius;
            Hand.transform.localPosition = HandPosBias + m_curPos;
            BackJoystick.gameObject.SetActive(true);
            SetSpellHintPos(m_curPos);
            yield return null;
        }
        yield return null;
        // Starts a fresh coroutine for the next pass instead of looping inside this one.
        StartLerp();

    }
    void SetCancelBtnVisible(bool visible)
    {
        _masterJoystick.CancelSkillBtn.gameObject.SetActive(visible);
    }
    /// <summary>
    /// Receives the current path point, not a per-frame change. Round areas are pushed by it times
    /// half of GetRadius() times the thumb distance, and this adds up frame after frame. Rect and
    /// sector areas turn to the thumb's angle from up, signed by its x; an x of exactly 0 keeps the
    /// old rotation.
    /// </summary>
    public void SetSpellHintPos(Vector2 delta)
    {
        //改变方向
        Vector2 dir = Thumb.transform.localPosition.normalized;
        Vector2 Up = new Vector2(0, 1);
        float rota = Vector2.Angle(dir, Up);
        float distan = SpellHintController.Instance.GetRadius() * 0.5f * distance;
        if (SpellHint != null)
        {
            if (m_areaType == AreaType.ROUND)
            {
                SpellHint.transform.position += new Vector3(delta.x, 0, delta.y) * distan;
            }
            else if (m_areaType == AreaType.RECT || m_areaType == AreaType.SECTOR)
            {
                dir = Thumb.transform.localPosition.normalized;
                Up = new Vector2(0, 1);
                rota = Vector2.Angle(dir, Up);
                if (Thumb.transform.localPosition.x > 0f)
                {
                    SpellHint.transform.rotation = Quaternion.Euler(new Vector3(0f, rota, 0f));

                }
                else if (Thumb.transform.localPosition.x < 0f)
                {
                    SpellHint.transform.rotation = Quaternion.Euler(new Vector3(0f, -rota, 0f));
                }
            }
            Vector3 playerPos = MathConvert.Convert(PlayerController.Instance.EntityControllor.VisualEntity.Position);
            float dis = Vector3.Distance(SpellHint.transform.position, playerPos);
            // Pulls the hint back onto the circle of radius distan around the player, along the
            // same direction.
            if (dis > distan)
            {
                SpellHint.transform.position = (SpellHint.transform.position - playerPos).normalized * distan + playerPos;
            }
        }


    }
}
