/*
 * Client-side executor that owns one PlayerFriendList entity from Start to End. Start builds the
 * entity and stores it both here and in the base field. It then enables the entity with its ID and
 * pack ID, loads initial properties for the channel mask from the stream, registers it with the
 * entity manager and finally activates it. Between Start and End, property update calls pass
 * straight to the entity. The message switch has no specific cases, so every message goes to the
 * base executor.
 */
using System;

public class PlayerFriendListClientExecer : PlayerComponentClientExecer
{
    public static PlayerFriendListClientExecer Create()
    {
        return new PlayerFriendListClientExecer();
    }

    /// <summary>
    /// Null until Start and again after End, so ID and the property forwarders may only be used
    /// between those two calls.
    /// </summary>
    protected PlayerFriendList _entity = null;
    public override UInt64 ID()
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

    protected void SetEntity(PlayerFriendList entity)
    {
        _entity = entity;
        // Keeps the base field gg pointing at the same object, so the base-class members see this
        // entity.
        base.SetEntity(entity);
    }

    public override void Start(UInt64 ID, UInt32 PackID, ViEntityManager entityManager,
        UInt16 channelMask, ViIStream IS)
    {
        _entity = new PlayerFriendList();
        SetEntity(_entity);
        _entity.Enable(ID, PackID);
        _entity.StartProperty(channelMask, IS);
        // The entity is added to the manager only after its initial properties are loaded, and it
        // is activated last.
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
        // Teardown runs in reverse order: deactivate, end the properties, remove from the manager,
        // clear the properties, then drop the reference.
        _entity.SetActive(false);
        _entity.EndProperty();
        entityManager.DelEntity(_entity);
        _entity.ClearProperty();
        _entity = null;
    }

    public override void OnMessage(UInt16 funcIdx, ViIStream IS)
    {
        PlayerFriendListClientMethod func = (PlayerFriendListClientMethod)funcIdx;

		switch (func)
		{
            default:
                {
                    break;
                }
		}
        base.OnMessage(funcIdx, IS);
    }
}
