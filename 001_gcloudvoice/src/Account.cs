/*
 * Receives Account messages on the client side. AccountClientExecer creates an Account when Start
 * is called with an ID, a pack ID and the initial property stream, and registers it with the
 * entity manager. Until End removes it, the execer routes property-update channels and numbered
 * method calls to that Account. OnMessage maps each funcIdx to a handler that decodes the call's
 * arguments from the input stream and invokes the matching Account method. AccountSerializer
 * forwards Account values and lists to ViEntitySerialize and builds text from their Name values.
 */
using System.Collections.Generic;

public class AccountClientExecer : ViRPCExecer
{
    /// <summary>
    /// The only Account this execer drives; it is set in Start and nulled in End, so ID, Entity and
    /// every handler need Start to have run and End not yet.
    /// </summary>
    protected Account _entity;

    public AccountClientExecer(){

    }

    public static AccountClientExecer Create()
    {
        return new AccountClientExecer();
    }

    public override ulong ID(){
        return _entity.ID;
    }

    public override ViRPCEntity Entity
    {
        get { return _entity; }
    }

    protected void SetEntity(Account entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// Order matters: Enable gives the entity its ID and pack ID before StartProperty reads the
    /// initial properties for channelMask from IS, and the entity is added to the manager and only
    /// then marked active, so it is fully filled in before it becomes active.
    /// </summary>
    public override void Start(ulong ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    { 
        _entity = new Account();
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

    public override void OnPropertyUpdateEnd( byte channel)
    {
        _entity.OnPropertyUpdateEnd(channel);
    }

    /// <summary>
    /// Reverses Start: it deactivates first, ends property handling, removes the entity from the
    /// manager, then clears its properties and drops the reference, leaving this execer with no
    /// entity.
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
    /// funcIdx is cast to AccountClientMethod; the five listed values reach a handler here, and any
    /// other value falls through to the base ViRPCExecer.
    /// </summary>
    public override void OnMessage(ushort funcIdx, ViIStream IS)
    {
        switch ((AccountClientMethod)funcIdx)
        {
            case AccountClientMethod.INF:
                _0_OnRoleName(IS);
                break;
            case AccountClientMethod.METHOD_1_OnCreateResult:
                _1_OnCreateResult(IS);
                break;
            case AccountClientMethod.METHOD_2_OnIndulgeWarning:
                _2_OnIndulgeWarning(IS);
                break;
            case AccountClientMethod.METHOD_3_UpdateLoginContent:
                _3_UpdateLoginContent(IS);
                break;
            case AccountClientMethod.METHOD_4_ContainReserveWord:
                _4_ContainReserveWord(IS);
                break;
            default:
                base.OnMessage(funcIdx, IS);
                break;
        }
    }
    /// <summary>
    /// Each handler reads its arguments from IS in the sender's write order, builds a log line only
    /// when LogLevel equals VI_DEBUG exactly, and then passes the values to the Account method
    /// named after the message.
    /// </summary>
    void _0_OnRoleName(ViIStream IS)
    { 
        string roleName;
        ViSerializer<string>.Read(IS, out roleName);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnRoleName(, " + roleName + ")");
        }
        _entity.OnRoleName(roleName);
    }
    void _1_OnCreateResult(ViIStream IS)
    { 
        byte result;
        ViSerializer<byte>.Read(IS, out result);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnCreateResult(, " + result + ")");
        }
        _entity.OnCreateResult(result);
    }
    void _2_OnIndulgeWarning(ViIStream IS)
    { 
        int which;
        ViSerializer<int>.Read(IS, out which);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnIndulgeWarning(, " + which + ")");
        }
        _entity.OnIndulgeWarning(which);
    }
    void _3_UpdateLoginContent(ViIStream IS)
    { 
        string content;
        ViSerializer<string>.Read(IS, out content);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".UpdateLoginContent(, " + content + ")");
        }
        _entity.UpdateLoginContent(content);
    }
    /// <summary>
    /// callbackSelf is read before callbackOther; the stream carries no names, so this order has to
    /// match how the two strings were written.
    /// </summary>
    void _4_ContainReserveWord(ViIStream IS)
    { 
        string callbackSelf;
        ViSerializer<string>.Read(IS, out callbackSelf);
        string callbackOther;
        ViSerializer<string>.Read(IS, out callbackOther);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".ContainReserveWord(, " + callbackSelf + ", " + callbackOther + ")");
        }
        _entity.ContainReserveWord(callbackSelf, callbackOther);
    }
}

public static class AccountSerializer
{
    public static void Append(ViOStream OS, Account value)
    {
        ViEntitySerialize.Append<Account>(OS, value);
    }

    public static void Append(ViOStream OS, List<Account> list)
    {
        ViEntitySerialize.Append<Account>(OS, list);
    }

    public static void Read(ViIStream IS, out Account value)
    {
        ViEntitySerialize.Read<Account>(IS, out value);
    }

    public static void Read(ViIStream IS, out List<Account> list)
    {
        ViEntitySerialize.Read<Account>(IS, out list);
    }

    /// <summary>
    /// The ViStringIStream overloads return the bool from ViEntitySerialize instead of discarding
    /// it, so callers parsing text can check the outcome.
    /// </summary>
    public static bool Read(ViStringIStream IS, out Account value)
    {
        return ViEntitySerialize.Read<Account>(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<Account> list)
    {
        return ViEntitySerialize.Read<Account>(IS, out list);
    }

    public static void PrintTo(Account value, ref string strValue)
    {
        if (value != null)
        {
            strValue = strValue + value.Name;
        }
    }

    /// <summary>
    /// list must not be null because list.Count is read without a check; null entries are skipped
    /// and every printed name is followed by a comma, so accounts named A and B on an empty
    /// strValue give (A,B,).
    /// </summary>
    public static void PrintTo(List<Account> list, ref string strValue)
    {
        strValue = strValue + "(";
        for (int i = 0; i < list.Count; i++)
        {
            Account v = list[i];
            if (v != null)
            {
                strValue = strValue + v.Name;
                strValue = strValue + ",";
            }
        }
        strValue = strValue + ")";
    }
}
