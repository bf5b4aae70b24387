/*
 * Command handler for PlayerOfflineBox entities. After a type check, a command is tried first by
 * the generic PlayerOfflineBox invoker and then by PlayerComponentCommandInvoker, so component
 * commands also work here. The first handler that returns true ends the search.
 */
using System;
using System.Collections.Generic;

public class PlayerOfflineBoxCommandInvoker : ViEntityCommandInvoker<PlayerOfflineBox>
{
    public PlayerOfflineBoxCommandInvoker()
        : base()
    {

    }

    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);
    }

    public static bool Exec(PlayerOfflineBox entity, string name, List<String> paramList)
    {
        if (ViEntityCommandInvoker<PlayerOfflineBox>.Exec(entity, name, paramList))
            return true;
 
        if (PlayerComponentCommandInvoker.Exec(entity, name, paramList))
            return true;

		return false;
    }
    
    public static new bool Exec(ViEntity entity, string name, List<String> paramList)
    {
        // Gives false when the entity is null or is not a PlayerOfflineBox.
        PlayerOfflineBox pEntity = entity as PlayerOfflineBox;
        if (pEntity == null)
            return false;
 
        return Exec(pEntity, name, paramList);
    }

}
