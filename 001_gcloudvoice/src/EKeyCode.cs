/// <summary>
/// Key listener slots. InputManager indexes its arrays by these values: game keys must stay below 20,
/// the UI keys (a separate array) below 2.
/// </summary>
public enum EKeyCode
{
    EMouseLeft = 0,
    EMouseRight,
    EMouseMiddle,
    EMouseMiddleScrollUp,
    ESpellKeyCode,
    EAttackKeyCode,
    ESkillKeyCode,
    EStopKeyCode,
    EHoldKeyCode,
    ECodeBKeyCode,
    EAlpha1KeyCode,
    EAlpha2KeyCode,
    EAlpha3KeyCode,
    ECodeQKeyCode,

    // UI keys
    EDebugKeyCode = 0,
}
