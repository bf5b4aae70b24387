/*
 * Shared state for the move and spell joysticks: axis and thumb transforms, thumb radius limits,
 * the axis screen positions, and a signed angle measured from screen up.
 */
using UnityEngine;

public class Joystic : MonoBehaviour
{
    public Transform AxisTransform;
    public Transform ThumbTransform;
    public float ThumbMaxRadius;
    public float ThumbMinRadius;

    protected Vector2 _axisOriginalScreenPosition;
    protected Vector2 _axisCurrentScreenPosition;
    protected Vector2 _axisTargetScreenPosition;
    protected Vector2 _axis;

    private Vector2 _upDir = Vector2.up;

    protected float GetAngle(Vector2 vector)
    {
        // Vector2.Angle is unsigned (0 to 180), so x decides the sign: (1,1) gives 45 and (-1,0)
        // gives -90.
        float angle = Vector2.Angle(_upDir, vector);
        angle = vector.x > 0f ? angle : -angle;
        return angle;
    }
}
