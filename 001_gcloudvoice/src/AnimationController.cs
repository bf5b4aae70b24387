using UnityEngine;

/// <summary>
/// Default playback speed of the unit animations (1 is normal; the replay speed changes it).
/// </summary>
public static class AnimationController
{
    private static float _defaultSpeed = 1.0f;

    public static float DefaultSpeed
    {
        get { return _defaultSpeed; }
        set { _defaultSpeed = value; }
    }

    /// <summary>
    /// Sets the default speed and plays every state of anim at it. An avatar not loaded yet has no
    /// animation and is skipped.
    /// </summary>
    public static void SetDefaultSpeed(Animation anim, float speed)
    {
        _defaultSpeed = speed;
        if (anim == null)
        {
            return;
        }

        foreach (AnimationState state in anim)
        {
            state.speed = speed;
        }
    }
}
