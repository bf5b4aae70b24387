/*
 * Connects CellGame entities to two kinds of input. CellGameClientExecer creates a CellGame on
 * Start and registers it with the entity manager. Until End removes it, the execer forwards
 * property-update channels to the entity and decodes numbered binary messages into calls such as
 * OnStart, OnTick and OnCheckSync. CellGameCommandInvoker handles the same calls when they arrive
 * as a command name plus a list of text parameters, and accepts one only if every parameter parses
 * and none is left over. CellGameSerializer forwards CellGame values and lists to
 * ViEntitySerialize and prints them by Name.
 */
using System.Collections.Generic;

public class CellGameClientExecer : ViRPCExecer
{
    /// <summary>
    /// Set in Start and nulled in End; ID, Entity and every message handler dereference it, so they
    /// are only valid between those two calls.
    /// </summary>
    protected CellGame _entity;

    public CellGameClientExecer(){

    }

    public static CellGameClientExecer Create()
    {
        return new CellGameClientExecer();
    }

    public override ulong ID(){
        return _entity.ID;
    }

    public override ViRPCEntity Entity
    {
        get { return _entity; }
    }

    protected void SetEntity(CellGame entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// Enable assigns ID and pack ID before StartProperty reads the initial properties for
    /// channelMask from IS; the entity is added to the manager afterwards and activated last, so it
    /// is complete before it becomes active.
    /// </summary>
    public override void Start(ulong ID, uint PackID, ViEntityManager entityManager, ushort channelMask, ViIStream IS)
    { 
        _entity = new CellGame();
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
    /// Undoes Start in reverse: deactivate, end properties, remove from the manager, clear
    /// properties, then drop the reference.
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
    /// The cast to CellGameClientMethod chooses a handler; METHOD_2 and METHOD_3 both end in OnTick
    /// but read different arguments, and any index not listed goes to the base execer.
    /// </summary>
    public override void OnMessage(ushort funcIdx, ViIStream IS)
    {
        switch ((CellGameClientMethod)funcIdx)
        {
            case CellGameClientMethod.INF:
                _0_OnReady(IS);
                break;
            case CellGameClientMethod.METHOD_1_OnStart:
                _1_OnStart(IS);
                break;
            case CellGameClientMethod.METHOD_2_OnTick:
                _2_OnTick(IS);
                break;
            case CellGameClientMethod.METHOD_3_OnTick:
                _3_OnTick(IS);
                break;
            case CellGameClientMethod.METHOD_4_OnPause:
                _4_OnPause(IS);
                break;
            case CellGameClientMethod.METHOD_5_OnContinue:
                _5_OnContinue(IS);
                break;
            case CellGameClientMethod.METHOD_6_OnEnd:
                _6_OnEnd(IS);
                break;
            case CellGameClientMethod.METHOD_7_OnCheckSync:
                _7_OnCheckSync(IS);
                break;
            default:
                base.OnMessage(funcIdx, IS);
                break;
        }
    }
    /// <summary>
    /// OnReady, OnPause, OnContinue and OnEnd read nothing from IS; as with the other handlers, the
    /// log line is built only when LogLevel equals VI_DEBUG.
    /// </summary>
    void _0_OnReady(ViIStream IS)
    { 
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnReady()");
        }
        _entity.OnReady();
    }
    void _1_OnStart(ViIStream IS)
    { 
        uint tu;
        ViSerializer<uint>.Read(IS, out tu);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnStart(, " + tu + ")");
        }
        _entity.OnStart(tu);
    }
    void _2_OnTick(ViIStream IS)
    { 
        uint deltaMill;
        ViSerializer<uint>.Read(IS, out deltaMill);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnTick(, " + deltaMill + ")");
        }
        _entity.OnTick(deltaMill);
    }
    /// <summary>
    /// Reads deltaMill first and then goData through ViGameSerializer, so for this message the
    /// stream has to hold the uint before the ViOStream payload; the two values go to the
    /// two-argument OnTick overload.
    /// </summary>
    void _3_OnTick(ViIStream IS)
    { 
        uint deltaMill;
        ViSerializer<uint>.Read(IS, out deltaMill);
        ViOStream goData;
        ViGameSerializer<ViOStream>.Read(IS, out goData);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnTick(, " + deltaMill + ", " + goData + ")");
        }
        _entity.OnTick(deltaMill, goData);
    }
    void _4_OnPause(ViIStream IS)
    { 
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnPause()");
        }
        _entity.OnPause();
    }
    void _5_OnContinue(ViIStream IS)
    { 
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnContinue()");
        }
        _entity.OnContinue();
    }
    void _6_OnEnd(ViIStream IS)
    { 
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnEnd()");
        }
        _entity.OnEnd();
    }
    /// <summary>
    /// The ulong is passed to OnCheckSync unchanged; this handler does no comparison itself.
    /// </summary>
    void _7_OnCheckSync(ViIStream IS)
    { 
        ulong md5;
        ViSerializer<ulong>.Read(IS, out md5);
        
        if (ViDebuger.LogLevel == ViLogLevel.VI_DEBUG)
        {
            ViDebuger.Info("Execer >> [" + _entity.ID + "]" + ".OnCheckSync(, " + md5 + ")");
        }
        _entity.OnCheckSync(md5);
    }
}

public class CellGameCellInvoker 
{
}

public class CellGameCenterInvoker 
{
}

public class CellGameCommandInvoker : ViEntityCommandInvoker<CellGame>
{
    /// <summary>
    /// Binds the command strings to the Client_ parsers below through AddFunc; both OnTick variants
    /// are added under the same name /OnTick.
    /// </summary>
    public static void Start()
    {
        ViEntityCommandInvoker.Register(Exec);
        AddFunc("/OnReady", Client_0_OnReady);
        AddFunc("/OnStart", Client_1_OnStart);
        AddFunc("/OnTick", Client_2_OnTick);
        AddFunc("/OnTick", Client_3_OnTick);
        AddFunc("/OnPause", Client_4_OnPause);
        AddFunc("/OnContinue", Client_5_OnContinue);
        AddFunc("/OnEnd", Client_6_OnEnd);
        AddFunc("/OnCheckSync", Client_7_OnCheckSync);
    }
    /// <summary>
    /// new hides the inherited Exec of the same signature; this one only delegates to
    /// ViEntityCommandInvoker&lt;CellGame&gt;.Exec with the same arguments.
    /// </summary>
    public static new bool Exec(CellGame entity, string name, List<string> paramList)
    {
        return ViEntityCommandInvoker<CellGame>.Exec(entity, name, paramList);
    }

    /// <summary>
    /// Entry point for an untyped ViEntity: anything that is not a CellGame, including null, yields
    /// false without running a command.
    /// </summary>
    public static bool Exec(ViEntity entity, string name, List<string> paramList)
    {
        CellGame tp = entity as CellGame;
        if (tp == null)
        {
            return false;
        }
        return Exec(tp, name, paramList);
    }

    /// <summary>
    /// Every Client_ parser follows one pattern. It loads paramList into a fresh ViStringIStream
    /// and reads each argument in order, returning false on the first failed read. It then returns
    /// false again if RemainLength is not zero, so extra parameters reject the whole command, and
    /// only a full match calls the entity and returns true. OnReady expects no argument, so any
    /// parameter at all makes it fail.
    /// </summary>
    private static bool Client_0_OnReady(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnReady();
        return true;
    }
    /// <summary>
    /// Example: a paramList holding one text that parses as a uint calls OnStart with that value;
    /// adding a second parameter leaves RemainLength non-zero after the read, so the method returns
    /// false and OnStart is not called.
    /// </summary>
    private static bool Client_1_OnStart(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        uint tu = 0;
        if (ViSerializer<uint>.Read(IS, ref tu) == false)
        {
            return false;
        }
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnStart(tu);
        return true;
    }
    private static bool Client_2_OnTick(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        uint deltaMill = 0;
        if (ViSerializer<uint>.Read(IS, ref deltaMill) == false)
        {
            return false;
        }
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnTick(deltaMill);
        return true;
    }
    /// <summary>
    /// Needs exactly two parameters, read as a uint and then a ViOStream through ViSerializer; if
    /// either read fails or anything is left over, it returns false before OnTick runs.
    /// </summary>
    private static bool Client_3_OnTick(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        uint deltaMill = 0;
        if (ViSerializer<uint>.Read(IS, ref deltaMill) == false)
        {
            return false;
        }
        ViOStream goData = null;
        if (ViSerializer<ViOStream>.Read(IS, ref goData) == false)
        {
            return false;
        }
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnTick(deltaMill, goData);
        return true;
    }
    private static bool Client_4_OnPause(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnPause();
        return true;
    }
    private static bool Client_5_OnContinue(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnContinue();
        return true;
    }
    private static bool Client_6_OnEnd(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnEnd();
        return true;
    }
    /// <summary>
    /// md5 starts at 0, but that value never reaches the entity, because a failed read returns
    /// false before OnCheckSync.
    /// </summary>
    private static bool Client_7_OnCheckSync(CellGame entity, List<string> paramList)
    { 
        ViStringIStream IS = new ViStringIStream();
        IS.Init(paramList);
        ulong md5 = 0;
        if (ViSerializer<ulong>.Read(IS, ref md5) == false)
        {
            return false;
        }
        
        if (IS.RemainLength != 0)
        {
            return false;
        }
        entity.OnCheckSync(md5);
        return true;
    }
}

/// <summary>
/// Wraps ViEntitySerialize for CellGame; the binary reads and appends return nothing, while the
/// ViStringIStream reads hand back ViEntitySerialize's bool.
/// </summary>
public static class CellGameSerializer
{
    public static void Append(ViOStream OS, CellGame value)
    {
        ViEntitySerialize.Append<CellGame>(OS, value);
    }

    public static void Append(ViOStream OS, List<CellGame> list)
    {
        ViEntitySerialize.Append<CellGame>(OS, list);
    }

    public static void Read(ViIStream IS, out CellGame value)
    {
        ViEntitySerialize.Read<CellGame>(IS, out value);
    }

    public static void Read(ViIStream IS, out List<CellGame> list)
    {
        ViEntitySerialize.Read<CellGame>(IS, out list);
    }

    public static bool Read(ViStringIStream IS, out CellGame value)
    {
        return ViEntitySerialize.Read<CellGame>(IS, out value);
    }

    public static bool Read(ViStringIStream IS, out List<CellGame> list)
    {
        return ViEntitySerialize.Read<CellGame>(IS, out list);
    }

    public static void PrintTo(CellGame value, ref string strValue)
    {
        if (value != null)
        {
            strValue = strValue + value.Name;
        }
    }

    /// <summary>
    /// list must be non-null because list.Count is read without a check; null elements are skipped,
    /// and each printed Name is followed by a comma, so games named X and Y produce (X,Y,).
    /// </summary>
    public static void PrintTo(List<CellGame> list, ref string strValue)
    {
        strValue = strValue + "(";
        for (int i = 0; i < list.Count; i++)
        {
            CellGame v = list[i];
            if (v != null)
            {
                strValue = strValue + v.Name;
                strValue = strValue + ",";
            }
        }
        strValue = strValue + ")";
    }
}
