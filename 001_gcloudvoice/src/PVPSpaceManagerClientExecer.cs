/*
 * Handles RPC traffic for one PVPSpaceManager entity. Start builds the entity, loads its
 * properties from the stream, registers it with the entity manager and activates it. Property
 * updates are then forwarded to it channel by channel, and End undoes the setup. OnMessage handles
 * no method of its own and passes every index to the base execer.
 */
using Common;

public class PVPSpaceManagerClientExecer : ViRPCExecer
{
    protected PVPSpaceManager _entity;

    #region Entry
    public static PVPSpaceManagerClientExecer Create()
    {
        return new PVPSpaceManagerClientExecer();
    }

    /// <summary>
    /// Dereferences _entity, so it needs Start to have run and End not to have run yet.
    /// </summary>
    public override ulong ID()
    {
        return _entity.ID;
    }

    public override ViRPCEntity Entity
    {
        get
        {
            return _entity;
        }
    }

    protected void SetEntity(PVPSpaceManager entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// The entity is enabled with its ID before its properties are read from IS. It is added to the
    /// manager and activated only after those properties are set.
    /// </summary>
    public override void Start(ulong ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    {
        _entity = new PVPSpaceManager();
        SetEntity(_entity);
        _entity.Enable(ID, PackID);
        _entity.StartProperty(channelMask, IS);
        entityManager.AddEntity(ID, PackID, _entity);
        _entity.SetActive(true);
    }

    #endregion

    #region PropertyUpdate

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
    /// Tears down in the reverse order of Start, deactivating the entity first and clearing _entity
    /// last.
    /// </summary>
    public override void End(ViEntityManager entityManager)
    {
        _entity.SetActive(false);
        _entity.EndProperty();
        entityManager.DelEntity(_entity);
        _entity.ClearProperty();
        _entity = null;
    }

    #endregion

    public override void OnMessage(ushort funcIdx, ViIStream IS)
    {
        PVPSpaceManagerClientMethod func = (PVPSpaceManagerClientMethod)funcIdx;
        switch (func)
        {
            default:
                base.OnMessage(funcIdx, IS);
                break;
        }
    }

}
