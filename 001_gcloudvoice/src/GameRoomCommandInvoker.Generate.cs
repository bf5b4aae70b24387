/*
 * Registers the GameRoom Exec entry point for text commands and adds no named command functions.
 */
using System.Collections.Generic;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class GameRoomCommandInvoker : ViEntityCommandInvoker<GameRoom>
{
    public GameRoomCommandInvoker()
    {
    }
    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);

    }

    public static bool Exec(GameRoom entity, string name, List<string> paramList)
    {
        return ViEntityCommandInvoker<GameRoom>.Exec(entity, name, paramList);
    }

    /// <summary>
    /// Rejects entities that are not GameRoom by returning false; otherwise it calls the typed
    /// overload.
    /// </summary>
    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        GameRoom _entity = entity as GameRoom;
        if (null == _entity)
        {
            return false;
        }
        return Exec(_entity, name, paramList);
    }

}
