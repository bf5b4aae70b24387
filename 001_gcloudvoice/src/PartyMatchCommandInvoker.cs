/*
 * Routes text commands to a PartyMatch entity. Exec first tries the handlers registered for
 * PartyMatch, then falls back to PartyInterfaceCommandInvoker. This means /OnDisband and /OnChat
 * also work on a PartyMatch once that invoker's Start has run.
 */
using System.Collections.Generic;
using Common;

public class PartyMatchCommandInvoker : ViEntityCommandInvoker<PartyMatch>
{
    public static void Start()
    {
        Register(Exec);
    }

    public static bool Exec(PartyMatch entity, string name, List<string> paramList)
    {
        if (ViEntityCommandInvoker<PartyMatch>.Exec(entity, name, paramList))
            return true;
        if (PartyInterfaceCommandInvoker.Exec(entity, name, paramList))
            return true;
        return false;
    }

    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        PartyMatch eEntity = entity as PartyMatch;
        if (eEntity == null)
            return false;
        return Exec(eEntity, name, paramList);
    }

}
