/// <summary>
/// Hall window ids (HallViewControllerManager.CreateAllViewControllers) of the equipment and rune
/// screens opened from the hero view.
/// </summary>
public static class GUISelectViewType
{
    public const int FuwenView = 4;
    public const int EquipView = 5;
}
