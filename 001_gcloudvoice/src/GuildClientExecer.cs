/*
 * Creates the client-side Guild entity for the RPC layer, registers it with the entity manager and
 * forwards property updates on each channel to it. Start must run before any other call, since
 * they all use the entity it creates; End undoes Start and drops the entity.
 */
using System;

/// <summary>
/// Client receiver for a guild; it defines no client methods of its own.
/// </summary>
public class GuildClientExecer : ViRPCExecer
{
    protected Guild _entity = null;

    public static GuildClientExecer Create()
    {
        return new GuildClientExecer();
    }

    public override UInt64 ID()
    {
        return _entity.ID;
    }

    public override ViRPCEntity Entity
    {
        get { return _entity; }
    }

    public override void Start(UInt64 ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    {
        // Properties are read from IS before the entity is added to the manager and activated, so
        // it is complete when registered.
        _entity = new Guild();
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
        // Teardown runs Start's steps in reverse: deactivate, end properties, unregister, then
        // clear.
        _entity.SetActive(false);
        _entity.EndProperty();
        entityManager.DelEntity(_entity);
        _entity.ClearProperty();
        _entity = null;
    }
}
