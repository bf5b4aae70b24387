/*
 * Routes text commands to a PVPSpaceManager entity through the base invoker. Start only registers
 * Exec and adds no command names. The ViEntity overload returns false for any entity that is not a
 * PVPSpaceManager.
 */
using System.Collections.Generic;
using Common;

public class PVPSpaceManagerCommandInvoker : ViEntityCommandInvoker<PVPSpaceManager>
{
    public static void Start()
    {
        Register(Exec);
    }

    public static bool Exec(PVPSpaceManager entity, string name, List<string> paramList)
    {
        if (ViEntityCommandInvoker<PVPSpaceManager>.Exec(entity, name, paramList))
            return true;
        return false;
    }

    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        PVPSpaceManager eEntity = entity as PVPSpaceManager;
        if (eEntity == null)
            return false;
        return Exec(eEntity, name, paramList);
    }

}
