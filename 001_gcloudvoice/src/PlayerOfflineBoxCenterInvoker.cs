/// <summary>
/// Empty subtype of PlayerComponentCenterInvoker for the offline box; it adds nothing.
/// </summary>
public class PlayerOfflineBoxCenterInvoker : PlayerComponentCenterInvoker
{
	
}
