/*
 * Command handler for PlayerComponent entities. Start hands Exec to the shared
 * ViEntityCommandInvoker registry. The ViEntity overload checks the type, and the typed overload
 * tries the generic PlayerComponent invoker and reports whether that invoker handled the command.
 */
using System;
using System.Collections.Generic;

public class PlayerComponentCommandInvoker : ViEntityCommandInvoker<PlayerComponent>
{
    public PlayerComponentCommandInvoker()
        : base()
    {

    }

    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);
    }

    public static bool Exec(PlayerComponent entity, string name, List<String> paramList)
    {
        if (ViEntityCommandInvoker<PlayerComponent>.Exec(entity, name, paramList))
            return true;

		return false;
    }
    
    /// <summary>
    /// Gives false for null or for entities that are not PlayerComponent. The component invokers
    /// for friend list, guild and offline box call the typed overload above.
    /// </summary>
    public static new bool Exec(ViEntity entity, string name, List<String> paramList)
    {
        PlayerComponent pEntity = entity as PlayerComponent;
        if (pEntity == null)
            return false;
 
        return Exec(pEntity, name, paramList);
    }

}
