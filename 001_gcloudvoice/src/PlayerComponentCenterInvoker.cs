/// <summary>
/// Empty base type from which the friend list, guild, mailbox and offline box center invokers
/// derive.
/// </summary>
public class PlayerComponentCenterInvoker
{
	
}
