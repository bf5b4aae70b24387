/*
 * Declares PartyMatchCenterInvoker, which adds nothing to PartyInterfaceCenterInvoker.
 */
using Common;

public class PartyMatchCenterInvoker : PartyInterfaceCenterInvoker
{
}
