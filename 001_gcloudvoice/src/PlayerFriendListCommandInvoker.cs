/*
 * Command handler for PlayerFriendList entities. After a type check, a command goes first to the
 * generic PlayerFriendList invoker and then to PlayerComponentCommandInvoker. Component-level
 * commands therefore also work on friend lists, and the first handler that returns true ends the
 * search.
 */
using System;
using System.Collections.Generic;

public class PlayerFriendListCommandInvoker : ViEntityCommandInvoker<PlayerFriendList>
{
    public PlayerFriendListCommandInvoker()
        : base()
    {

    }

    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);
    }

    public static bool Exec(PlayerFriendList entity, string name, List<String> paramList)
    {
        if (ViEntityCommandInvoker<PlayerFriendList>.Exec(entity, name, paramList))
            return true;
 
        if (PlayerComponentCommandInvoker.Exec(entity, name, paramList))
            return true;

		return false;
    }
    
    public static new bool Exec(ViEntity entity, string name, List<String> paramList)
    {
        // Gives false when the entity is null or is some other entity type.
        PlayerFriendList pEntity = entity as PlayerFriendList;
        if (pEntity == null)
            return false;
 
        return Exec(pEntity, name, paramList);
    }

}
