/*
 * Client-side execer for a CellRecord entity. Start creates and enables it, fills its properties
 * from the stream, registers it and activates it. End reverses those steps and clears the
 * reference. Property update callbacks are forwarded unchanged, and OnMessage adds no cases of its
 * own.
 */
using System;
using UnityEngine;
using Vi.Serialize;
using Vi.Utility;
using Vi.Core;

public class CellRecordClientExecer : ViRPCExecer
{
    /// <summary>
    /// Null outside the Start–End window; ID() and the forwarding methods dereference it.
    /// </summary>
    protected CellRecord _entity = null;
    public CellRecordClientExecer()
    {
    }

    public static CellRecordClientExecer Create()
    {
        return new CellRecordClientExecer();
    }

    public override UInt64 ID()
    {
        return _entity.ID;
    }

    public override ViRPCEntity Entity
    {
        get { return _entity; }
    }

    protected void SetEntity(CellRecord entity)
    {
        _entity = entity;
    }

    public override void Start(UInt64 ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    {
        _entity = new CellRecord();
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
    /// The switch has only a default case, so every funcIdx is handled by base.OnMessage.
    /// </summary>
    public override void OnMessage(ushort funcIdx, ViIStream IS)
    {
        switch ((CellRecordClientMethod)funcIdx)
        {
            default: base.OnMessage(funcIdx, IS); break;
        }
    }

}
