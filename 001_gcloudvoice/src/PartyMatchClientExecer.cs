/*
 * Handles RPC traffic for a PartyMatch entity. Start builds the entity, property updates are
 * forwarded to it, and End removes it. OnMessage passes every index to PartyInterfaceClientExecer,
 * so the party handlers OnDisband and OnChat act on the same entity.
 */
using Common;

public class PartyMatchClientExecer : PartyInterfaceClientExecer
{
    /// <summary>
    /// Hides the base class field. Both fields must point to the same entity, and SetEntity keeps
    /// them in step.
    /// </summary>
    protected new PartyMatch _entity;

    #region Entry
    public static PartyMatchClientExecer Create()
    {
        return new PartyMatchClientExecer();
    }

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

    protected void SetEntity(PartyMatch entity)
    {
        _entity = entity;
        // Needed because the base execer's message handlers read the base _entity field, not this
        // one.
        base.SetEntity(entity);
    }

    /// <summary>
    /// Properties are read from IS after Enable and before the entity is added to the manager and
    /// activated.
    /// </summary>
    public override void Start(ulong ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    {
        _entity = new PartyMatch();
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
    /// Deactivates the entity before ending its properties and removing it from the manager.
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
        PartyMatchClientMethod func = (PartyMatchClientMethod)funcIdx;
        switch (func)
        {
            default:
                base.OnMessage(funcIdx, IS);
                break;
        }
    }

}
