/*
 * Decodes incoming RPC messages for a PartyInterface entity. OnMessage maps the numeric function
 * index to a handler, which reads its arguments from the stream, logs at GM level and calls the
 * matching method on the entity. This class has no Create or Start, so _entity is set only through
 * SetEntity, as PartyMatchClientExecer does.
 */
using Common;

public class PartyInterfaceClientExecer : ViRPCExecer
{
    protected PartyInterface _entity;

    #region Entry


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

    protected void SetEntity(PartyInterface entity)
    {
        _entity = entity;
    }

    #endregion


    public override void OnMessage(ushort funcIdx, ViIStream IS)
    {
        PartyInterfaceClientMethod func = (PartyInterfaceClientMethod)funcIdx;
        switch (func)
        {
            case PartyInterfaceClientMethod.INF:
                _0_OnDisband(IS);
                break;
            case PartyInterfaceClientMethod.METHOD_1_OnChat:
                _1_OnChat(IS);
                break;
            // Any index not listed above is passed to the base execer.
            default:
                base.OnMessage(funcIdx, IS);
                break;
        }
    }

    void _0_OnDisband(ViIStream IS)
    {
        if (ViDebuger.LogLevel == ViLogLevel.GM)
            ViDebuger.Info("Execer >> [" + _entity.ID + "].OnDisband()");
        _entity.OnDisband();
    }

    /// <summary>
    /// The two strings are read from IS in this order, so sender must come before chatString in the
    /// message.
    /// </summary>
    void _1_OnChat(ViIStream IS)
    {
        string sender;
        ViSerializer<string>.Read(IS, out sender);
        string chatString;
        ViSerializer<string>.Read(IS, out chatString);
    
        if (ViDebuger.LogLevel == ViLogLevel.GM)
            ViDebuger.Info("Execer >> [" + _entity.ID + "].OnChat(, " + sender + ", " + chatString + ")");
        _entity.OnChat(sender, chatString);
    }
}
