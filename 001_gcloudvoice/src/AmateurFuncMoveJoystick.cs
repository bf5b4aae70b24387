/*
 * Plays a looping demonstration of the move joystick: the thumb slides out to the rim, sweeps one
 * clockwise turn, pauses and repeats. A hand sprite rides on the thumb, and a direction marker
 * tracks the thumb's angle. The coroutine only sets m_Distance and m_Dir; Update applies them each
 * frame while bStartGuide is true. OnDisable stops the loop, removes the hand and puts the thumb
 * back at the touch position.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 用于新手导航摇杆中的引导
/// </summary>
public class AmateurFuncMoveJoystick : MonoBehaviour
{
    public UISprite ThumbDir, Hand, Thumb, BackMove;
    MoveJoystick _masterJoystick;
    public bool bStartGuide = false;
    protected Vector2 _pos = Vector2.zero;
    void Start()
    {
        _masterJoystick = ViewControllerManager.ViewGameManager.GetViewController<OperateMoveViewController>().WindowScript.TouchScript;
        Thumb = _masterJoystick.ThumbTransform.GetComponent<UISprite>();
        BackMove = _masterJoystick.AxisTransform.GetComponent<UISprite>();
        ThumbDir = _masterJoystick.BorderTransform.GetComponent<UISprite>();
        Hand = NGUITools.AddSprite(Thumb.gameObject, UIResourceController.Instance.GetAtlas("UIAmateurAtlas"), "MoveJoystickHand", int.MaxValue);
        Hand.transform.localPosition = new Vector2(200, -200);
        Hand.height = 400;
        Hand.width = 300;
        bStartGuide = true;
        StartLerp();

    }
    void OnDisable()
    {
        bStartGuide = false;
        StopAllCoroutines();
        Destroy(Hand.gameObject);
        Vector2 ThumbPos = UIHelp.GetTouchPos(transform);
        Vector2 hotPos = UIHelp.GetLocalPos(Thumb.transform.parent, ThumbPos);
        Thumb.transform.localPosition = hotPos;
    }
    float speed = 2f;
    int circleCount = 1;
    void StartLerp()
    {
        StartCoroutine(AutoMoveJoystick());
    }
    IEnumerator AutoMoveJoystick()
    {
        m_Dir = Vector2.right;
        m_Distance = 0;

        float m_curTime = 0;
        // m_Distance rises from 0 to 1 along Vector2.right over 1 / speed, which is half a second.
        while (m_curTime * speed < 1)
        {
            m_curTime += Time.deltaTime;
            m_Distance = Mathf.Lerp(0, 1, m_curTime * speed);
            yield return null;
        }
        yield return null;
        m_curTime = 0;
        while (true)
        {
            m_curTime += Time.deltaTime;
            float rotateAngle = m_curTime * speed;
            // The angle in radians grows at speed per second. Cos with a negated sin turns the
            // direction clockwise, and one full turn of 2π takes about π seconds at speed 2.
            m_Dir = new Vector2(Mathf.Cos(rotateAngle), -Mathf.Sin(rotateAngle));

            if (rotateAngle > ViMathDefine.PI_X2 * circleCount)
                break;
            yield return null;
        }
        yield return new WaitForSeconds(0.1f);
        StartLerp();

    }
    float m_Distance;
    Vector2 m_Dir;
    void Update()
    {
        if (!bStartGuide)
            return;

        SetThumbPos(m_Distance, m_Dir);
        Vector2 dir = Thumb.transform.localPosition.normalized;
        Vector2 Up = new Vector2(0, 1);
        float rota = 0;
        // Signed angle from up: positive to the right and negative to the left. It is then negated
        // for the z rotation.
        if (dir.x > 0)
            rota = Vector2.Angle(dir, Up);
        else
            rota = -Vector2.Angle(dir, Up);
        ThumbDir.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -rota));
        // Places the marker at the rim point in the thumb's direction, minus the thumb's own
        // offset.
        ThumbDir.transform.localPosition = Thumb.transform.localPosition.normalized * BackRadius - Thumb.transform.localPosition;
    }


    public float BackRadius { get { return BackMove.width / 2; } }
    public void SetBackMovePos(int x, int y)
    {
        BackMove.transform.localPosition = new Vector3(x, y, 0);
    }
    public void SetThumbPos(float distance, Vector2 dir)
    {
        _pos = BackRadius * distance * dir.normalized;
        Thumb.transform.localPosition = _pos;
    }
}
