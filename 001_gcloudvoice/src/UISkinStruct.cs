/// <summary>
/// Describes a skin entry whose State is a HeroSkinState bitmask set by the first matching case:
/// UnOwnHero without the hero, OwnSkin for the hero's base skin, UnOwnSkin when the player has no
/// record of the skin, then Limit or OwnSkin for possessed or dressed skins by end time, and
/// UnOwnSkin for any other skin state.
/// </summary>
public class UISkinStruct : UIBaseHeroStruct
{
    public long EndTime;            // 结束时间
    public int State;               // 掩码

    public UISkinStruct(ref AvatarStruct info)
        : base(ref info)
    {
        bool isOwnHero = Player.Instance.HasHero(ID);
        EndTime = 0;
        State = 0;
        if (isOwnHero == false)
        {
            ViMask32.Add(ref State, (int)HeroSkinState.UnOwnHero);
            return;
        }
        // Dropping the last digit gives the base ID: skin 1023 has base 1020, and ID 1020 itself
        // is the base skin, owned with the hero.
        uint baseID = (ID / 10) * 10;
        if (baseID == ID)
        {
            ViMask32.Add(ref State, (int)HeroSkinState.OwnSkin);
            return;
        }
        ReceiveDataSkinProperty property = null;
        bool isExist = Player.Instance.GetSkinProperty(ID, ref property);
        if (isExist == false)
        {
            ViMask32.Add(ref State, (int)HeroSkinState.UnOwnSkin);
            return;
        }
        SkinState skinState = (SkinState)property.State.Value;
        EndTime = (long)property.EndTime;
        switch (skinState)
        {
            case SkinState.POSSESS:
            case SkinState.DRESS:
                if (EndTime != 0)
                {
                    ViMask32.Add(ref State, (int)HeroSkinState.Limit);
                }
                else
                {
                    ViMask32.Add(ref State, (int)HeroSkinState.OwnSkin);
                }
                break;
            default:
                ViMask32.Add(ref State, (int)HeroSkinState.UnOwnSkin);
                break;
        }
    }
}
