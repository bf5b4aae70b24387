// Stands in for the Interpolate easing helper: the ease-in-out curves the game names.
using System;

public static class Interpolate
{
    public enum EaseType
    {
        EaseInOutSine,
        EaseInOutCubic,
        EaseInOutExpo,
    }

    /// <summary>The value at elapsedTime of an ease from start over distance, taking duration; past duration it holds at the end.</summary>
    public delegate float Function(float start, float distance, float elapsedTime, float duration);

    public static Function Ease(EaseType type)
    {
        switch (type)
        {
            case EaseType.EaseInOutCubic:
                return (start, distance, elapsed, duration) => start + distance * InOut(Clamp(elapsed, duration), t => t * t * t);
            case EaseType.EaseInOutExpo:
                return (start, distance, elapsed, duration) => start + distance * InOut(Clamp(elapsed, duration), t => t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1)));
            default:
                return (start, distance, elapsed, duration) => start + distance * (1f - (float)Math.Cos(Math.PI * Clamp(elapsed, duration))) / 2f;
        }
    }

    static float Clamp(float elapsed, float duration)
    {
        return duration <= 0f ? 1f : Math.Clamp(elapsed / duration, 0f, 1f);
    }

    // The ease-in curve `easeIn` over the first half, mirrored over the second.
    static float InOut(float t, Func<float, float> easeIn)
    {
        return t < 0.5f ? easeIn(2f * t) / 2f : 1f - easeIn(2f - 2f * t) / 2f;
    }
}
