using System.Collections.Generic;

/// <summary>
/// Commands for PlayerMailbox are tried first, then those of PlayerComponent. The first match
/// wins.
/// </summary>
public class PlayerMailboxCommandInvoker : ViEntityCommandInvoker<PlayerMailbox>
{
    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);
    }

    public static bool Exec(PlayerMailbox entity, string name, List<string> paramList)
    {
        if (ViEntityCommandInvoker<PlayerMailbox>.Exec(entity, name, paramList))
            return true;

        if (PlayerComponentCommandInvoker.Exec(entity, name, paramList))
            return true;

        return false;
    }

    /// <summary>
    /// Any entity that is not a PlayerMailbox returns false at once.
    /// </summary>
    public static new bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        PlayerMailbox pEntity = entity as PlayerMailbox;
        if (pEntity == null)
            return false;

        return Exec(pEntity, name, paramList);
    }
}
