/*
 * Sends the Ping RPC for the Global entity in the same way as CellPlayerCellInvoker. It logs,
 * drops the call on a null entity or inactive RPC, and resets the stream. Between PreMessage and
 * AftMessage it writes method ID 0, the entity ID and the Int64 time.
 */
using System;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class GlobalCenterInvoker
{
    public GlobalCenterInvoker()
    {
    }

    public static void Ping(Global entity, Int64 Time)
    {
        ushort METHOD_ID = 0;
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Invoker >> Ping(" + entity + ", " + Time + ")");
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

        ViSerializer<Int64>.Append(entity.RPC.OS, Time);

        entity.RPC.SendMessage();
        entity.RPC.AftMessage(entity, METHOD_ID);
    }
}
