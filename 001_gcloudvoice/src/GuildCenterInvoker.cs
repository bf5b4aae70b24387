/*
 * Declares GuildCenterInvoker, an empty class with no members.
 */
using Common;

public class GuildCenterInvoker
{
}
