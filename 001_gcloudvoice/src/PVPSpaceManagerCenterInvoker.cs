/*
 * Declares PVPSpaceManagerCenterInvoker, an empty class with no members.
 */
using Common;

public class PVPSpaceManagerCenterInvoker
{
}
