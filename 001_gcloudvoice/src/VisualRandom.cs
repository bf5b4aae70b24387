/*
 * Static front for one shared ViRandom; the probability helpers decide out-of-range inputs without
 * drawing.
 */
using System.Collections.Generic;

internal static class VisualRandom
{
    static ViRandom _random = new ViRandom();

    static int MaxValue = 10000;
    static float ReMaxValue = 1.0f / MaxValue;

    public static uint Seed 
    {
        set { _random.Seed = value; }
    }

    public static bool Value(float prob)
    {
        return _random.Value(prob);
    }

    /// <summary>
    /// 1 or more is always true and 0 or less always false; only values in between draw a number.
    /// </summary>
    public static bool Probability(float value)
    {
        if (value >= 1.0f) return true;
        if (value <= 0.0f) return false;

        return Value(value);
    }

    /// <summary>
    /// Reads the int as parts of 10000, so 2500 becomes 2500 * 0.0001 = 0.25. 0 or less is false
    /// and 10000 or more is true, both without drawing.
    /// </summary>
    public static bool Probability(int value)
    {
        if (value <= 0) return false;
        if (value >= MaxValue) return true;

        return Value(value * ReMaxValue);
    }

    public static int Probability(List<int> rangeList)
    {
        return _random.Probability(rangeList);
    }

    public static void GetValues(int range, int count, List<int> values)
    {
        _random.GetValues(range, count, values);
    }

    public static int Value(int min, int max)
    {
        return _random.Value(min, max);
    }
}
