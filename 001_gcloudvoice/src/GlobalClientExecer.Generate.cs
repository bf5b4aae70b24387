/*
 * Client-side execer for the Global entity. It has the same Start/End lifecycle and property
 * forwarding as the other execers, plus four message handlers. OnMessage maps the method enum to a
 * handler that reads arguments from the stream in a fixed order and logs them at info level. The
 * handler then calls the matching Global method: StartGame, UpdateTime, OnPing or OnLoginResult.
 */
using System;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class GlobalClientExecer : ViRPCExecer
{
    /// <summary>
    /// Set by Start and cleared by End; every handler dereferences it.
    /// </summary>
    protected Global _entity = null;
    public GlobalClientExecer()
    {
    }

    public static GlobalClientExecer Create()
    {
        return new GlobalClientExecer();
    }

    public override UInt64 ID()
    {
        return _entity.ID;
    }

    public override ViRPCEntity Entity
    {
        get { return _entity; }
    }

    protected void SetEntity(Global entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// Order: create, enable with ID and PackID, read initial properties from IS, register with the
    /// manager, then activate.
    /// </summary>
    public override void Start(UInt64 ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    {
        _entity = new Global();
        SetEntity(_entity);
        _entity.Enable(ID, PackID);
        _entity.StartProperty(channelMask, IS);
        entityManager.AddEntity(ID, PackID, _entity);
        _entity.SetActive(true);
    }

    public override void OnPropertyUpdateStart(byte channel)
    {
        _entity.OnPropertyUpdateStart(channel);
    }

    public override void OnPropertyUpdate(byte channel, ViIStream IS)
    {
        _entity.OnPropertyUpdate(channel, IS);
    }

    public override void OnPropertyUpdateEnd(byte channel)
    {
        _entity.OnPropertyUpdateEnd(channel);
    }

    /// <summary>
    /// Tears down in reverse: deactivate, end properties, remove from the manager, clear
    /// properties, then drop the reference.
    /// </summary>
    public override void End(ViEntityManager entityManager)
    {
        _entity.SetActive(false);
        _entity.EndProperty();
        entityManager.DelEntity(_entity);
        _entity.ClearProperty();
        _entity = null;
    }


    /// <summary>
    /// INF runs StartGame, and any value without a case is passed to base.OnMessage.
    /// </summary>
    public override void OnMessage(ushort funcIdx, ViIStream IS)
    {
        switch ((GlobalClientMethod)funcIdx)
        {
            case GlobalClientMethod.INF: _0_StartGame(IS); break;
            case GlobalClientMethod.METHOD_1_UpdateTime: _1_UpdateTime(IS); break;
            case GlobalClientMethod.METHOD_2_OnPing: _2_OnPing(IS); break;
            case GlobalClientMethod.METHOD_3_OnLoginResult: _3_OnLoginResult(IS); break;
            default: base.OnMessage(funcIdx, IS); break;
        }
    }

    /// <summary>
    /// Reads two Int64 values, Begin then Now; swapping the reads would pass each value to the
    /// other parameter.
    /// </summary>
    private void _0_StartGame(ViIStream IS)
    {
        Int64 Begin;
        ViSerializer<Int64>.Read(IS, out Begin);
        Int64 Now;
        ViSerializer<Int64>.Read(IS, out Now);

        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "].StartGame(, " + Begin + ", " + Now + ")");
        }
        _entity.StartGame(Begin, Now);
    }

    /// <summary>
    /// Reads an Int64 then a float, so the stream must hold Now followed by TimeScale.
    /// </summary>
    private void _1_UpdateTime(ViIStream IS)
    {
        Int64 Now;
        ViSerializer<Int64>.Read(IS, out Now);
        float TimeScale;
        ViSerializer<float>.Read(IS, out TimeScale);

        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "].UpdateTime(, " + Now + ", " + TimeScale + ")");
        }
        _entity.UpdateTime(Now, TimeScale);
    }

    private void _2_OnPing(ViIStream IS)
    {
        Int64 Time;
        ViSerializer<Int64>.Read(IS, out Time);

        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "].OnPing(, " + Time + ")");
        }
        _entity.OnPing(Time);
    }

    /// <summary>
    /// Reads a byte result code followed by a string, and passes both to OnLoginResult unchanged.
    /// </summary>
    private void _3_OnLoginResult(ViIStream IS)
    {
        byte Result;
        ViSerializer<byte>.Read(IS, out Result);
        string strResult;
        ViSerializer<string>.Read(IS, out strResult);

        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "].OnLoginResult(, " + Result + ", " + strResult + ")");
        }
        _entity.OnLoginResult(Result, strResult);
    }
}
