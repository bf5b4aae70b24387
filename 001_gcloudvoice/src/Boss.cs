/// <summary>
/// Unit type with only GameUnit behavior; EntityManage also builds spring units as Boss.
/// </summary>
class Boss : GameUnit
{
    public Boss()
    {
    }

}
