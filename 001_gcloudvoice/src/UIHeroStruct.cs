/// <summary>
/// Describes a hero entry whose State is a bitmask of HeroSkinState flags: Free when the hero is in
/// the free-hero table, then OwnHero or Limit with proficiency, fight power and end time when it is
/// in the player's hero list, or UnOwnHero when it is neither owned nor free.
/// </summary>
public class UIHeroStruct : UIBaseHeroStruct
{
    public uint Proficient;          // 熟练度
    public uint FightPower;          // 战斗力
    public long EndTime;            // 结束时间
    public int State;               // 掩码

    public UIHeroStruct(ref HeroStruct info)
        : base(ref info)
    {
        State = 0;
        EndTime = 0;
        FightPower = 0;
        Proficient = 0;

        bool isFree = IsFreeHero((int)info.HeroFKey);
        if (isFree == true)
        {
            ViMask32.Add(ref State, (int)HeroSkinState.Free);
        }

        ReceiveDataHeroProperty property;
        bool isOwn = Player.Instance.Property.HeroList.TryGetValue(ID, out property);
        if (isOwn == true)
        {
            Init(ref property);
        }
        else if (isFree == false)
        {
            ViMask32.Add(ref State, (int)HeroSkinState.UnOwnHero);
        }
    }
    // 初始化常规信息
    private void Init(ref ReceiveDataHeroProperty property)
    {
        Proficient = (uint)property.Proficient;
        FightPower = (uint)property.FightPower;
        EndTime = (long)property.EndTime;
        // An end time of 0 marks the hero OwnHero and any other end time marks it Limit, so a
        // free, time-limited hero holds both Free and Limit.
        if (EndTime == 0)
        {
            ViMask32.Add(ref State, (int)HeroSkinState.OwnHero);
        }
        else
        {
            ViMask32.Add(ref State, (int)HeroSkinState.Limit);
        }
    }
    // 是不是免费英雄
    private bool IsFreeHero(int heroID)
    {
        if (ViSealedDB<FreeHeroStruct>.Datas.ContainsKey(heroID) == true)
        {
            return true;
        }
        return false;
    }

    public override bool IsOwn()
    {
        // Only the OwnHero bit counts, so Free or Limit heroes report not owned.
        return ViMask32.HasAny(State, (int)HeroSkinState.OwnHero);
    }
}
