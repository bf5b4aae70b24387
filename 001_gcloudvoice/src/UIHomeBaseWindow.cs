/// <summary>
/// Base of the lobby's full-screen windows opened from the hall menu (market, heroes, sociaty,
/// personal info, custom room, tutorials): tabbed windows like UIBaseExWindow.
/// </summary>
public class UIHomeBaseWindow : UIBaseExWindow
{
}
