/// <summary>
/// Ids of the battle windows that GameViewControllerManager opens, closes and toggles by number.
/// </summary>
public enum EUIWinD
{
    eUIWin_FightScoreListD = 0,
    eUIWin_SpaceItemListD = 1,
    eUIWin_HeroInfoD = 2,
    eUIWin_SettingD = 3,
}
