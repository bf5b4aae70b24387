/// <summary>
/// What a hero's MP bar shows (EntityInfoStruct.MpVisualType): nothing, mana, or one or two anger
/// bars.
/// </summary>
public enum MpVisualType
{
    None = 0,
    MpVisual,
    Anger,
    DoubleAnger,
}
