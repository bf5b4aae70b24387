/*
 * Routes text commands to a Guild entity through the base invoker. Start only registers Exec and
 * adds no command names of its own. The ViEntity overload returns false for any entity that is not
 * a Guild.
 */
using System.Collections.Generic;
using Common;

public class GuildCommandInvoker : ViEntityCommandInvoker<Guild>
{
    public static void Start()
    {
        Register(Exec);
    }

    public static bool Exec(Guild entity, string name, List<string> paramList)
    {
        if (ViEntityCommandInvoker<Guild>.Exec(entity, name, paramList))
            return true;
        return false;
    }

    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        Guild eEntity = entity as Guild;
        if (eEntity == null)
            return false;
        return Exec(eEntity, name, paramList);
    }

}
