/// <summary>
/// What a unit gains on one level up.
/// </summary>
public class GrowthValue
{
    public int HPGrowth;
    public int MPGrowth;
    public int ReviveTimeGrowth;
    public int PhysicsDefGrowth;
    public int PhysicsAttackGrowth;
    public int MagicDefGrowth;
    public int ExpGrowth;
}
