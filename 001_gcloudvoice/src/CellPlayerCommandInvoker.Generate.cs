/*
 * Lets text commands drive a CellPlayer. Start registers the Exec entry point and maps command
 * names to handlers. Names beginning with '.' build and send a cell RPC, and names beginning with
 * '/' call the client-side entity method directly. Each handler parses its string parameters
 * through a ViStringIStream and rejects the command if a read fails or input is left over. It
 * returns true only after acting. The send handlers write a fixed ushort 60035 before the same
 * method IDs 0 to 4 that CellPlayerCellInvoker uses. They skip that path's Active check and its
 * PreMessage/AftMessage hooks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class CellPlayerCommandInvoker : ViEntityCommandInvoker<CellPlayer>
{
    public CellPlayerCommandInvoker()
    {
    }
    /// <summary>
    /// Must run before CellPlayer commands can be dispatched by name. The leading '.' marks
    /// handlers that send to the cell, and '/' marks handlers that run the client callback locally.
    /// </summary>
    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);

        AddFunc(".EnterGame", Cell_0_EnterGame);
        AddFunc(".LeaveGame", Cell_1_LeaveGame);
        AddFunc(".SelectHero", Cell_2_SelectHero);
        AddFunc(".ReadyGame", Cell_3_ReadyGame);
        AddFunc(".UpdateLoadProgress", Cell_4_UpdateLoadProgress);
        AddFunc("/OnPing", Client_0_OnPing);
        AddFunc("/OnEnterGame", Client_1_OnEnterGame);
        AddFunc("/OnLeaveGame", Client_2_OnLeaveGame);
    }

    public static bool Exec(CellPlayer entity, string name, List<string> paramList)
    {
        return ViEntityCommandInvoker<CellPlayer>.Exec(entity, name, paramList);
    }

    /// <summary>
    /// Entry point for an untyped entity. A non-CellPlayer returns false; otherwise the call goes
    /// to the CellPlayer overload, which overload resolution picks because _entity is typed
    /// CellPlayer.
    /// </summary>
    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        CellPlayer _entity = entity as CellPlayer;
        if (null == _entity)
        {
            return false;
        }
        return Exec(_entity, name, paramList);
    }

    /// <summary>
    /// Example: paramList ["42"] reads GameID 42, leaves no input over, logs, and sends method 0
    /// with 42. A missing or unparsable value returns false before anything is written.
    /// </summary>
    private static bool Cell_0_EnterGame(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        UInt64 GameID = 0;
        if (false == ViSerializer<UInt64>.Read(IS, ref GameID))
        {
            return false;
        }
        // Parameters left unread after GameID make the command fail without sending.
        if (0 != IS.RemainLength)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("GM >> EnterGame(" + entity + ", " + GameID + ")");
        }
        entity.RPC.ResetSendStream();
        // A fixed prefix written ahead of the method ID on this command path;
        // CellPlayerCellInvoker starts its messages directly with the method ID.
        entity.RPC.OS.Append((ushort)60035);
        ushort METHOD_ID = 0;
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        ViSerializer<UInt64>.Append(entity.RPC.OS, GameID);

        entity.RPC.SendMessage();
        return true;
    }

    /// <summary>
    /// Takes no parameters, so any supplied parameter leaves input remaining and the command
    /// returns false.
    /// </summary>
    private static bool Cell_1_LeaveGame(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        if (0 != IS.RemainLength)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("GM >> LeaveGame(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);
        ushort METHOD_ID = 1;
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        entity.RPC.SendMessage();
        return true;
    }

    private static bool Cell_2_SelectHero(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        UInt64 ID = 0;
        if (false == ViSerializer<UInt64>.Read(IS, ref ID))
        {
            return false;
        }
        if (0 != IS.RemainLength)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("GM >> SelectHero(" + entity + ", " + ID + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);
        ushort METHOD_ID = 2;
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);

        entity.RPC.SendMessage();
        return true;
    }

    private static bool Cell_3_ReadyGame(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        if (0 != IS.RemainLength)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("GM >> ReadyGame(" + entity + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);
        ushort METHOD_ID = 3;
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        entity.RPC.SendMessage();
        return true;
    }

    private static bool Cell_4_UpdateLoadProgress(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        SByte Progress = 0;
        // Progress is parsed as an SByte; if the read fails, nothing is sent.
        if (false == ViSerializer<SByte>.Read(IS, ref Progress))
        {
            return false;
        }
        if (0 != IS.RemainLength)
        {
            return false;
        }
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("GM >> UpdateLoadProgress(" + entity + ", " + Progress + ")");
        }
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((ushort)60035);
        ushort METHOD_ID = 4;
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        ViSerializer<SByte>.Append(entity.RPC.OS, Progress);

        entity.RPC.SendMessage();
        return true;
    }

    /// <summary>
    /// The client-side handlers send nothing. After the same parse checks they call the CellPlayer
    /// callback directly, so "/OnPing" with ["100"] calls entity.OnPing(100).
    /// </summary>
    private static bool Client_0_OnPing(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        Int64 Time = 0;
        if (false == ViSerializer<Int64>.Read(IS, ref Time))
        {
            return false;
        }
        if (0 != IS.RemainLength)
        {
            return false;
        }
        entity.OnPing(Time);
        return true;
    }
    private static bool Client_1_OnEnterGame(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        if (0 != IS.RemainLength)
        {
            return false;
        }
        entity.OnEnterGame();
        return true;
    }
    private static bool Client_2_OnLeaveGame(CellPlayer entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        if (0 != IS.RemainLength)
        {
            return false;
        }
        entity.OnLeaveGame();
        return true;
    }
}
