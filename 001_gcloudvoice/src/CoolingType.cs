/// <summary>
/// Cooldown kinds: Normal at zero and Special at one.
/// </summary>
public enum CoolingType
{
    Normal = 0,
    Special = 1,
}
