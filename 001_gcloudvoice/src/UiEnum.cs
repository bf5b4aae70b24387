/// <summary>
/// Window ids as plain ints, for ViewControllerManagerInterface.Open and Close.
/// </summary>
public static class UiEnum
{
    public const int ViewSpaceItemWindow = (int)EUIWinD.eUIWin_SpaceItemListD;
}
