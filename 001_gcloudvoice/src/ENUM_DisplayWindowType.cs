/// <summary>
/// Hall window ids (HallViewControllerManager.CreateAllViewControllers) opened from the personal
/// info screen.
/// </summary>
public enum ENUM_DisplayWindowType
{
    GameRecord = 8,
}
