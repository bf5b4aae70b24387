/*
 * Base for player components that holds a server-assigned ID and pack ID, an active flag, an RPC
 * invoker and a receive property set by PlayerComponentEx. Its lifecycle hooks are empty apart
 * from AftEnd, which ends the RPC invoker. The base OnPropertyUpdate only logs an error, while
 * PlayerComponentEx declares its own typed version.
 */
using System;

public class PlayerComponent : ViEntity, ViRPCEntity
{
    private PlayerComponentReceiveProperty _property;
    public PlayerComponentReceiveProperty Property { get { return _property; } }

    private ulong _ID;
    private uint _PackID;
    private bool _active;

    private ViRPCInvoker _RPC = new ViRPCInvoker();

    public ViRPCInvoker RPC { get { return _RPC; } }


    //--------------------------------------------------
    public ulong ID { get { return _ID; } }
    public uint PackID { get { return _PackID; } }
    /// <summary>
    /// Type comes from the top 8 bits of ID; 0x0500000000000000 gives 5.
    /// </summary>
    public byte Type { get { return (byte)(ID >> 56); } }
    public bool Active { get { return _active; } }

    //---------------------------------------------------
    public string Name
    {
        get { return "PlayerComponent"; }
    }

    public void SetProperty(PlayerComponentReceiveProperty property)
    {
        // PlayerComponentEx calls this so that the base Property and the typed Property refer to
        // one object.
        _property = property;
    }

    public void Enable(ulong ID, uint PackID)
    {
        this._ID = ID;
        this._PackID = PackID;
    }

    public void SetActive(bool value)
    {
        _active = value;
    }

    //---------------------------------------------------
    public void PreStart()
    {
    }

    public void Start()
    {
    }

    public void AftStart()
    {
    }

    public void Tick(float fDeltaTime)
    {

    }

    public void ClearCallback()
    {

    }

    public void PreEnd()
    {

    }

    public void End()
    {
    }

    public void AftEnd()
    {
        RPC.End();
    }

    public void OnPropertyUpdateStart(byte channel)
    {

    }

    public void OnPropertyUpdate(byte channel, ViIStream IS)
    {
        ViDebuger.Error("PlayerComponent没有属性更新的");
    }

    public void OnPropertyUpdateEnd(byte channel)
    {

    }
}
