/*
 * Receives lifecycle, property and message events for one client-side CellPlayer. Start creates
 * the entity, fills its properties from the stream, registers it with the entity manager and
 * activates it. End reverses those steps and drops the reference. Between the two, property
 * callbacks are forwarded to the entity, and OnMessage decodes arguments and calls the matching
 * entity method.
 */
using System;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class CellPlayerClientExecer : ViRPCExecer
{
    /// <summary>
    /// Null before Start and again after End; ID(), the property callbacks and the message handlers
    /// dereference it, so they must only run between the two.
    /// </summary>
    protected CellPlayer _entity = null;
    public CellPlayerClientExecer()
    {
    }

    public static CellPlayerClientExecer Create()
    {
        return new CellPlayerClientExecer();
    }

    public override UInt64 ID()
    {
        return _entity.ID;
    }

    public override ViRPCEntity Entity
    {
        get { return _entity; }
    }

    protected void SetEntity(CellPlayer entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// Properties are read from IS before AddEntity, so the manager receives an entity that is
    /// already filled, and activation is the last step.
    /// </summary>
    public override void Start(UInt64 ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    {
        _entity = new CellPlayer();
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

    public override void End(ViEntityManager entityManager)
    {
        _entity.SetActive(false);
        _entity.EndProperty();
        entityManager.DelEntity(_entity);
        _entity.ClearProperty();
        _entity = null;
    }


    /// <summary>
    /// The funcIdx is cast to CellPlayerClientMethod. INF runs the ping handler, and METHOD_1 and
    /// METHOD_2 run enter and leave. Any other value falls through to base.OnMessage.
    /// </summary>
    public override void OnMessage(ushort funcIdx, ViIStream IS)
    {
        switch ((CellPlayerClientMethod)funcIdx)
        {
            case CellPlayerClientMethod.INF: _0_OnPing(IS); break;
            case CellPlayerClientMethod.METHOD_1_OnEnterGame: _1_OnEnterGame(IS); break;
            case CellPlayerClientMethod.METHOD_2_OnLeaveGame: _2_OnLeaveGame(IS); break;
            default: base.OnMessage(funcIdx, IS); break;
        }
    }

    /// <summary>
    /// Reads the Int64 time before logging, so the log shows the decoded value that is passed to
    /// OnPing.
    /// </summary>
    private void _0_OnPing(ViIStream IS)
    {
        Int64 Time;
        ViSerializer<Int64>.Read(IS, out Time);

        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "].OnPing(, " + Time + ")");
        }
        _entity.OnPing(Time);
    }

    private void _1_OnEnterGame(ViIStream IS)
    {
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "].OnEnterGame()");
        }
        _entity.OnEnterGame();
    }

    private void _2_OnLeaveGame(ViIStream IS)
    {
        if (ViDebuger.LogLevel == ViLogLevel.info)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "].OnLeaveGame()");
        }
        _entity.OnLeaveGame();
    }
}
