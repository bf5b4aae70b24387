/*
 * Evaluates one skip-condition item by its wType and returns whether the skip applies.
 */
using UnityEngine;
public class AmateurSkipConditionCheckUtil
{
    /// <summary>
    /// 跳转判断具体逻辑实现在此。
    /// </summary>
    /// <param name="item"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public static bool CheckSkipCondition(AmateurSkipConditionItem item, int[] param)
    {
        switch ((AmateurSkipConditionType)item.wType.Value)
        {
            case AmateurSkipConditionType.SkipIfCheckStepIsComplete:
                // Holds only when AmateurManager reports the step whose ID is in Param0 as
                // complete.
                return AmateurManager.Instance.IsAmateurComplete(item.Param0);
            case AmateurSkipConditionType.NeverSkip:
                return false;
        }
        // Any other type, including unknown values, counts as a skip.
        return true;
    }

}
