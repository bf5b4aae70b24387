/*
 * Evaluates a trigger condition by its type. Only completeNewbieDungeon is handled, and its check
 * returns true, so every other type yields false. The result depends only on the condition's type.
 */
using UnityEngine;

public class AmateurTriggerConditionCheckUtil
{
    public static bool CheckTriggerCondition(int id, AmateurTriggerConditionItem condition)
    {
        AmateurTriggerConditionType type = (AmateurTriggerConditionType)condition.wType.Value;
        switch(type)
        {
            case AmateurTriggerConditionType.completeNewbieDungeon:
                {
                    return CheckCompleteNewbieDungeonCondition(condition);
                }
        }
        return false;
    }

    private static bool CheckCompleteNewbieDungeonCondition(AmateurTriggerConditionItem condition)
    {
        return true;
    }
}
