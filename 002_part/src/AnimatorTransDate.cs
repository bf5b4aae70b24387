/*
 * Answers whether a transition exists, stored as one bitmask per source index.
 */
using UnityEngine;

public class AnimatorTransDate : MonoBehaviour
{
    public long[] transitionDateList;

    public bool HasTransition(int from, int to)
    {
        if (from >= transitionDateList.Length)
            return false;
        long transDate = transitionDateList[from];
        // For to = 3, b is 8.
        long b = 1L << to;
        return (transDate & b) != 0;   
    }
}
