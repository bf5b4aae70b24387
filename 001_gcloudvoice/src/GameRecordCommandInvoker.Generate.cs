/*
 * Registers the GameRecord Exec entry point for text commands without adding any named command
 * functions.
 */
using System.Collections.Generic;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class GameRecordCommandInvoker : ViEntityCommandInvoker<GameRecord>
{
    public GameRecordCommandInvoker()
    {
    }
    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);

    }

    public static bool Exec(GameRecord entity, string name, List<string> paramList)
    {
        return ViEntityCommandInvoker<GameRecord>.Exec(entity, name, paramList);
    }

    /// <summary>
    /// A non-GameRecord entity returns false; a GameRecord goes to the typed overload.
    /// </summary>
    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        GameRecord _entity = entity as GameRecord;
        if (null == _entity)
        {
            return false;
        }
        return Exec(_entity, name, paramList);
    }

}
