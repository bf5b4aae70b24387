/*
 * Static wrapper around one shared ViRandom, so every caller draws from the same sequence that
 * Seed sets.
 */
using System.Collections.Generic;

public static class LogicRandom
{
    static ViRandom _random = new ViRandom();
    static int MaxValue = 100;
    public static uint Seed { set { _random.Seed = value; } }

    public static bool Probability(int value)
    {
        if (value <= 0)
        {
            return false;
        }

        // Example: value 300 gives 30, and the call passes when a draw from Value(0, 100) is at
        // most 30; 0 or less always fails, 1000 or more always passes.
        int percent = ViIntMath.Divide(value, 10);
        if (percent >= MaxValue)
        {
            return true;
        }

        return Value(0, MaxValue) <= percent;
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
