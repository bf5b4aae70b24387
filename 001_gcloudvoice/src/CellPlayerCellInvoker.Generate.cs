/*
 * Builds and sends client-to-cell RPC messages for a CellPlayer entity, with one static method per
 * remote call. Each method logs at info level and returns silently when the entity is null or its
 * RPC is inactive. Otherwise it brackets the send with PreMessage and AftMessage. Between those
 * hooks it resets entity.RPC's send stream, writes the method ID, the entity ID and any arguments,
 * then calls SendMessage. Every method writes into the same entity.RPC.OS, so ResetSendStream runs
 * before the first Append of each message.
 */
using System;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

/// <summary>
/// Only static methods; the public constructor is empty and the class holds no instance state.
/// </summary>
public class CellPlayerCellInvoker
{
    public CellPlayerCellInvoker()
    {
    }

    /// <summary>
    /// Sends method 0 with one UInt64, so GameID 7 is written as ushort 0, then the entity ID, then
    /// 7.
    /// </summary>
    public static void EnterGame(CellPlayer entity, UInt64 GameID)
    {
        ushort METHOD_ID = 0;
        // Logging runs before the null check, so a null entity still logs, as "Invoker >>
        // EnterGame(, 7)".
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Invoker >> EnterGame(" + entity + ", " + GameID + ")");
        }
        if (null == entity)
        {
            return;
        }
        // An inactive RPC drops the call: nothing is written, and neither PreMessage nor
        // AftMessage runs.
        if (false == entity.RPC.Active)
        {
            return;
        }
        entity.RPC.PreMessage(entity, METHOD_ID);
        entity.RPC.ResetSendStream();
        // The wire layout is method ID, then sender entity ID, then arguments in declaration
        // order; whatever decodes the message has to read the same sequence.
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        ViSerializer<UInt64>.Append(entity.RPC.OS, GameID);

        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, METHOD_ID);
    }

    /// <summary>
    /// Method 1 has no arguments, so the message is only the method ID and the entity ID.
    /// </summary>
    public static void LeaveGame(CellPlayer entity)
    {
        ushort METHOD_ID = 1;
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Invoker >> LeaveGame(" + entity + ")");
        }
        if (null == entity)
        {
            return;
        }
        if (false == entity.RPC.Active)
        {
            return;
        }
        entity.RPC.PreMessage(entity, METHOD_ID);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, METHOD_ID);
    }

    public static void SelectHero(CellPlayer entity, UInt64 ID)
    {
        ushort METHOD_ID = 2;
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Invoker >> SelectHero(" + entity + ", " + ID + ")");
        }
        if (null == entity)
        {
            return;
        }
        if (false == entity.RPC.Active)
        {
            return;
        }
        entity.RPC.PreMessage(entity, METHOD_ID);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        ViSerializer<UInt64>.Append(entity.RPC.OS, ID);

        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, METHOD_ID);
    }

    public static void ReadyGame(CellPlayer entity)
    {
        ushort METHOD_ID = 3;
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Invoker >> ReadyGame(" + entity + ")");
        }
        if (null == entity)
        {
            return;
        }
        if (false == entity.RPC.Active)
        {
            return;
        }
        entity.RPC.PreMessage(entity, METHOD_ID);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, METHOD_ID);
    }

    /// <summary>
    /// Progress is a signed byte, so only values from -128 to 127 can be sent.
    /// </summary>
    public static void UpdateLoadProgress(CellPlayer entity, SByte Progress)
    {
        ushort METHOD_ID = 4;
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Invoker >> UpdateLoadProgress(" + entity + ", " + Progress + ")");
        }
        if (null == entity)
        {
            return;
        }
        if (false == entity.RPC.Active)
        {
            return;
        }
        entity.RPC.PreMessage(entity, METHOD_ID);
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append(METHOD_ID);
        entity.RPC.OS.Append(entity.ID);

        ViSerializer<SByte>.Append(entity.RPC.OS, Progress);

        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, METHOD_ID);
    }
}
