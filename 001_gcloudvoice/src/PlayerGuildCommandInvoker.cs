/*
 * Command handler for PlayerGuild entities. A type-checked command goes first to the generic
 * PlayerGuild invoker and then to PlayerComponentCommandInvoker, so commands defined for
 * components also apply to guilds. The first handler that returns true ends the search.
 */
using System;
using System.Collections.Generic;

public class PlayerGuildCommandInvoker : ViEntityCommandInvoker<PlayerGuild>
{
    public PlayerGuildCommandInvoker()
        : base()
    {

    }

    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);
    }

    public static bool Exec(PlayerGuild entity, string name, List<String> paramList)
    {
        if (ViEntityCommandInvoker<PlayerGuild>.Exec(entity, name, paramList))
            return true;
 
        if (PlayerComponentCommandInvoker.Exec(entity, name, paramList))
            return true;

		return false;
    }
    
    public static new bool Exec(ViEntity entity, string name, List<String> paramList)
    {
        // Gives false for null or for any entity that is not a PlayerGuild.
        PlayerGuild pEntity = entity as PlayerGuild;
        if (pEntity == null)
            return false;
 
        return Exec(pEntity, name, paramList);
    }

}
