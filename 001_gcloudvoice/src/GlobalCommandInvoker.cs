/*
 * Turns text commands into calls on a Global entity. Start registers Exec and maps each command
 * name to a handler. Exec hands a name and its string parameters to the base invoker, which
 * returns true when a handler accepts them. Each handler parses its parameters from the strings in
 * a fixed order, and it rejects the command if any read fails or any parameter is left over. The
 * Ping handler writes a reply into the entity's RPC send stream; the others call the matching
 * method on the entity.
 */
using System;
using System.Collections.Generic;
using Common;

public class GlobalCommandInvoker : ViEntityCommandInvoker<Global>
{
    /// <summary>
    /// Must run before Exec can resolve any of these names. The '.' name maps to the Center handler
    /// and the '/' names map to Client handlers, as marked above each handler.
    /// </summary>
    public static void Start()
    {
        Register(Exec);
        AddFunc(".Ping", Center_0_Ping);
        AddFunc("/StartGame", Client_0_StartGame);
        AddFunc("/UpdateTime", Client_1_UpdateTime);
        AddFunc("/OnPing", Client_2_OnPing);
        AddFunc("/OnLoginResult", Client_3_OnLoginResult);
    }

    public static bool Exec(Global entity, string name, List<string> paramList)
    {
        if (ViEntityCommandInvoker<Global>.Exec(entity, name, paramList))
            return true;
        return false;
    }

    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        // An entity of any other type gives false rather than an exception.
        Global eEntity = entity as Global;
        if (eEntity == null)
            return false;
        return Exec(eEntity, name, paramList);
    }

    // @Center Global.Ping(long clientSendTime_)
    static bool Center_0_Ping(Global entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        Int64 clientSendTime_ = 0;
        // If the first parameter is missing or cannot be parsed, this returns false without
        // logging or sending anything.
        if (ViSerializer<Int64>.Read(IS, ref clientSendTime_) == false)
            return false;
        // Extra parameters are rejected, so a Ping with two values does nothing and returns false.
        if (IS.RemainLength != 0)
            return false;

        if (ViDebuger.LogLevel == ViLogLevel.GM)
            ViDebuger.Info("GM >> Ping(" + entity + ", " + clientSendTime_ + ")");

        // The stream is cleared first so that no earlier bytes come before this message. The
        // receiver reads the two UInt16 values, then the ID, then the echoed time, so the order of
        // the appends must not change.
        entity.RPC.ResetSendStream();
        entity.RPC.OS.Append((UInt16)60035);
        entity.RPC.OS.Append((UInt16)0);
        entity.RPC.OS.Append((UInt64)entity.ID);
        ViSerializer<Int64>.Append(entity.RPC.OS, clientSendTime_);
        entity.RPC.SendMessage();
        return true;
    }

    // @Client Global.StartGame(long clientSendTime_, long serverStartTime_)
    static bool Client_0_StartGame(Global entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        Int64 clientSendTime_ = 0;
        if (ViSerializer<Int64>.Read(IS, ref clientSendTime_) == false)
            return false;
        Int64 serverStartTime_ = 0;
        if (ViSerializer<Int64>.Read(IS, ref serverStartTime_) == false)
            return false;
        if (IS.RemainLength != 0)
            return false;

        entity.StartGame(clientSendTime_, serverStartTime_);
        return true;
    }

    // @Client Global.UpdateTime(long clientSendTime_, float serverTimer_)
    static bool Client_1_UpdateTime(Global entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        Int64 clientSendTime_ = 0;
        if (ViSerializer<Int64>.Read(IS, ref clientSendTime_) == false)
            return false;
        float serverTimer_ = 0;
        if (ViSerializer<float>.Read(IS, ref serverTimer_) == false)
            return false;
        if (IS.RemainLength != 0)
            return false;

        entity.UpdateTime(clientSendTime_, serverTimer_);
        return true;
    }

    // @Client Global.OnPing(long clientSendTime_)
    static bool Client_2_OnPing(Global entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        Int64 clientSendTime_ = 0;
        if (ViSerializer<Int64>.Read(IS, ref clientSendTime_) == false)
            return false;
        if (IS.RemainLength != 0)
            return false;

        entity.OnPing(clientSendTime_);
        return true;
    }

    // @Client Global.OnLoginResult(byte result_, string Response_)
    static bool Client_3_OnLoginResult(Global entity, List<string> paramList)
    {
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        byte result_ = 0;
        if (ViSerializer<byte>.Read(IS, ref result_) == false)
            return false;
        string Response_ = null;
        if (ViSerializer<string>.Read(IS, ref Response_) == false)
            return false;
        if (IS.RemainLength != 0)
            return false;

        entity.OnLoginResult(result_, Response_);
        return true;
    }

}
