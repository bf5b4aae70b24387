/// <summary>
/// Holds end-of-game totals: GameFactionResult sums each member's damage, hero damage, hero damage
/// taken, money and kill count through AddData, and GameAccountStruct bundles one player's index,
/// MVP and self flags with their faction's totals and result property.
/// </summary>
public class GameFactionResult
{
    // 总伤害
    public uint AllDmg;
    // 英雄总伤害
    public uint AllHeroDmg;
    // 英雄总受伤
    public uint AllHeroDmged;
    // 金钱
    public uint AllGold;

    // 总击杀
    public uint AllKilled;
    public GameFactionResult()
    {
        AllDmg = 0;
        AllHeroDmg = 0;
        AllHeroDmged = 0;
        AllGold = 0;
        AllKilled = 0;
    }
    private void AddDmg(uint value)
    {
        AllDmg += value;
    }
    private void AddHeroDmg(uint value)
    {
        AllHeroDmg += value;
    }
    private void AddHeroDmged(uint value)
    {
        AllHeroDmged += value;
    }
    private void AddGold(uint value)
    {
        AllGold += value;
    }
    private void AddKilled(byte value)
    {
        AllKilled += value;
    }

    /// <summary>
    /// Adds one member's figures onto the running totals, so each member should be passed once;
    /// sums past uint.MaxValue wrap in an unchecked context.
    /// </summary>
    public void AddData(ref PlayerGameResultMemberProperty info)
    {
        AddDmg(info.Dmg);
        AddHeroDmg(info.HeroDmg);
        AddHeroDmged(info.HeroDmged);
        AddGold(info.Money);
        AddKilled(info.KillCount);
    }
}
public class GameAccountStruct
{
    // 索引
    public int Idx;
    // 是不是MVP
    public bool IsMvp;
    // 是不是自己
    public bool IsSelf;

    // 分阵营 集合
    public GameFactionResult FactionResult;
    // 属性
    public PlayerGameResultMemberProperty property;
    public GameAccountStruct()
    {

    }


}
