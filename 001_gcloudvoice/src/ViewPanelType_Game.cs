/// <summary>
/// Battle HUD buttons and the window id each opens in GameViewControllerManager.
/// </summary>
public enum ViewPanelType_Game
{
    Shop = (int)EUIWinD.eUIWin_SpaceItemListD,
    TabDetail = (int)EUIWinD.eUIWin_FightScoreListD,
    EntityProperty = (int)EUIWinD.eUIWin_HeroInfoD,
    Setting = (int)EUIWinD.eUIWin_SettingD,
}
