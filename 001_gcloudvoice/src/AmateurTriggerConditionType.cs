/// <summary>
/// Condition a tutorial main line needs before it triggers (AmateurTriggerConditionItem.wType).
/// 0 is an unused slot.
/// </summary>
public enum AmateurTriggerConditionType
{
    completeNewbieDungeon = 1,
}
