/// <summary>
/// Bit indices of InputManager's input state mask (ViMask32.Mask(index)).
/// </summary>
public enum EInputMask
{
    ESpellState = 0,
    EAttackState,
    EShiftState,
    EBackHomeState,
}
