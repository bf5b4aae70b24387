/// <summary>
/// Audio mixer group a sound bank plays through (SoundBank.MixerType).
/// </summary>
public enum MixerType
{
    UI = 0,
    Music,
    Voice,
}
