/*
 * Base party entity that stores a server-assigned ID and pack ID, a receive property set by
 * subclasses, an active flag and an RPC invoker. Its lifecycle hooks are empty except AftEnd,
 * which ends the RPC invoker. OnPropertyUpdate here only logs an error, while PartyEx declares its
 * own OnPropertyUpdate for typed properties.
 */
using System;

public class PartyInterface : ViEntity, ViRPCEntity
{
    private PartyInterfaceReceiveProperty _property;

    public PartyInterfaceReceiveProperty Property { get { return _property; } }

    private ulong _ID;
    private uint _PackID;
    private bool _active;

    private ViRPCInvoker _RPC = new ViRPCInvoker();


    public ViRPCInvoker RPC { get { return _RPC; } }


    //--------------------------------------------------
    public ulong ID { get { return _ID; } }
    public uint PackID { get { return _PackID; } }
    /// <summary>
    /// The top 8 bits of the 64-bit ID hold the type; an ID of 0x0300000000000001 gives 3.
    /// </summary>
    public byte Type { get { return (byte)(ID >> 56); } }
    public bool Active { get { return _active; } }

    //---------------------------------------------------
    public string Name
    {
        get { return "PartyInterface"; }
    }

    public void SetProperty(PartyInterfaceReceiveProperty property)
    {
        // Called by PartyEx.StartProperty, so this base-typed Property refers to the same object
        // as the typed one.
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
        ViDebuger.Error("PartyInterface没有属性更新的");
    }

    public void OnPropertyUpdateEnd(byte channel)
    {

    }


    public void OnDisband()
    {

    }


    public virtual void OnChat(string name, string content)
    {

    }
}
