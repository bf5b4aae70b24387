/// <summary>
/// Damage kinds numbered zero to four; PHYSICAL and DmgTypeMagic are aliases of Physics and Magic.
/// </summary>
public enum DmgType
{
    Magic = 0,
    Physics = 1,
    MagicHoliness = 2,
    PhysicsHoliness = 3,
    None = 4,
    PHYSICAL = Physics, DmgTypeMagic = Magic,
}
