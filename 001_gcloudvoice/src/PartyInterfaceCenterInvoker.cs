/*
 * Declares PartyInterfaceCenterInvoker, an empty class with no members.
 */
using Common;

public class PartyInterfaceCenterInvoker
{
}
