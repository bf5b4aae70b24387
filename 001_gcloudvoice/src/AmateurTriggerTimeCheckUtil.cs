/*
 * Decides by time type whether a trigger-time config matches the parameters passed for the current
 * trigger.
 */
using UnityEngine;


public class AmateurTriggerTimeCheckUtil
{
    /// <summary>
    /// 检查触发时机
    /// </summary>
    /// <param name="time"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public static bool CheckTriggerTime(AmateurTriggerTimeItem time, int[] param)
    {
        AmateurTriggerTimeType type = (AmateurTriggerTimeType)time.wType.Value;
        switch(type)
        {
            // preAmateurComplete matches only a single parameter equal to Param0: with Param0 5,
            // {5} matches but {5, 6} and {4} do not.
            case AmateurTriggerTimeType.preAmateurComplete:
                if (param.Length != 1)
                    return false;
                else if (time.Param0 != param[0])
                    return false;
                else
                    return true;
            case AmateurTriggerTimeType.onTalentLevelChange:
                bool isMatch = true;
                return isMatch;
            // Rejects only a first parameter of 30; param[0] is read without a length check, so
            // param must be non-empty.
            case AmateurTriggerTimeType.enterHall://进大厅后给天赋使用，暂时去除test13天赋进大厅的新手引导
                if (param[0] == 30)
                    return false;
                else
                    return true;
        }
        // onTalentLevelChange and any type not listed above return true.
        return true;
    }
}
