/*
 * The drag handler sets ThumbDir to null and returns when it is unset. The steps after that turn
 * the touch point into a signed angle from up and place the marker 86 units out along that
 * direction.
 */
using UnityEngine;

public class AmateurFuncMoveSign : MonoBehaviour
{

    Transform ThumbDir;
    void Start()
    {

    }

    void Update()
    {

    }

    void OnDrag(Vector2 delta2)
    {

        ThumbDir = null;
        if (!ThumbDir) return;
        Vector2 ThumbPos = UIHelp.GetTouchPos(transform);
        Vector2 hotPos = UIHelp.GetLocalPos(transform, ThumbPos).normalized;
        Vector2 Up = new Vector2(0, 1);
        float rota = 0;
        if (hotPos.x > 0)
            rota = Vector2.Angle(hotPos, Up);
        else
            rota = -Vector2.Angle(hotPos, Up);
        ThumbDir.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -rota));
        ThumbDir.transform.localPosition = hotPos.normalized * 86f;
    }
}
