/// <summary>
/// Lockstep frame runner: the server frame number and a queue of packets drive logic frames of
/// fixed length, while scaled real time accumulates as visual time. UpdateFrame0 advances visual
/// time each tick; with up to five frames pending it runs frames only as visual time catches up,
/// and with more it runs all but five at once. Each logic frame consumes the oldest packet,
/// dispatches its opcodes, then updates the current space. UpdateFrame1 sets the space's frame
/// delta from the lag behind the server.
/// </summary>
public class FrameSynchr
{
    bool _isUpdate = false;
    bool _active = false;

    private uint _srvFrameNum = 0;       // 服务器当前的逻辑帧数

    private uint _logicFrameNum = 0;     // 逻辑当前执行的逻辑帧
    private uint _logicFrameTotal = 0;      // 逻辑总时间

    private long _visualFrameTotal = 0;   // 逻辑真实执行时间

    ViIStream _IS = new ViIStream();

    private int _rate = 1000;
    private uint _logicFrameDelta = 60;		// 逻辑delta
    private uint _logicNormalFrameDelta = 60;
    /// <summary>
    /// UpdateFrameCommand takes the head, so one packet must be queued for every frame it runs.
    /// </summary>
    ViDoubleLink2<ViOStream> _packetList = new ViDoubleLink2<ViOStream>();

    static FrameSynchr _instance = new FrameSynchr();
    public static FrameSynchr Instance => _instance;

    public bool Active => _active;
    public uint SrvFrameNum { get { return _srvFrameNum; } set { _srvFrameNum = value; } }
    public uint LogicFrame => _logicFrameNum;
    public uint LogicFrameDelta { get { return _logicFrameDelta; } set { _logicFrameDelta = value; } }
    public uint LogicNormalFrameDelta => _logicNormalFrameDelta;

    static readonly int s_maxPacketLength = 64;
    static ViDoubleLink2<ViOStream> _ostreamList = new ViDoubleLink2<ViOStream>();

    /// <summary>
    /// Reuses a pooled stream node, or makes a new 64-byte stream when the pool is empty; DeAlloc
    /// resets and returns it.
    /// </summary>
    public static ViDoubleLinkNode2<ViOStream> Alloc()
    {
        if (_ostreamList.IsEmpty())
        {
            var chunk = new ViOStream(s_maxPacketLength);
            return new ViDoubleLinkNode2<ViOStream>(chunk);
        }

        var node = _ostreamList.GetHead();
        node.Detach();
        return node;
    }

    static void DeAlloc(ViDoubleLinkNode2<ViOStream> node)
    {
        node.Data.Reset();
        _ostreamList.PushBack(node);
    }

    uint LogicTime => _logicFrameTotal;   // 逻辑总时间
    long VisualTime => _visualFrameTotal;  // 逻辑真实执行时间

    public void Start()
    {
        _srvFrameNum = 0;
        _logicFrameNum = 0;
        _logicFrameTotal = 0;
        _visualFrameTotal = 0;
        _active = true;

        _packetList.ClearAndClearContent();
    }

    public void End()
    {
        _srvFrameNum = 0;
        _logicFrameNum = 0;
        _logicFrameTotal = 0;
        _visualFrameTotal = 0;
        _active = false;

        _packetList.ClearAndClearContent();
        _ostreamList.ClearAndClearContent();
    }

    public void SetSpeed(int rate)
    {
        _rate = rate;
    }

    int GetRemainingLogicFrame()
    {
        // Unsigned difference cast to int: server 10 and logic 12 gives -2, which Max turns into
        // 0.
        int frameCount = (int)(_srvFrameNum - _logicFrameNum);
        return ViMathDefine.Max(0, frameCount);
    }

    public void AddPacket(ViDoubleLinkNode2<ViOStream> node)
    {
        _packetList.PushBack(node);
    }

    public void UpdateFrame0(ref int deltaTime) // 更新本地帧
    {
        if (!_active)
        {
            return;
        }

        if (CellGame.Instance.Pause)
        {
            deltaTime = 0;
            return;
        }

        // 倍数化时间
        deltaTime = deltaTime * _rate / 1000;

        // 真实视觉时间
        _visualFrameTotal += deltaTime;


        if (_isUpdate)
        {
            return;
        }

        // 逻辑剩余真实剩余帧数
        int dis = GetRemainingLogicFrame();
        // Example: 3 pending frames run one by one as time allows; 12 pending take the catch-up
        // path, which runs 7 and leaves 5.
        int tick = ViMathDefine.Clamp(dis, 0, 100);

        if (tick <= 5)
        {
            OnSingleFrameUpdate(tick, ref deltaTime);
        }
        else
        {
            OnMultiFrameUpdate(tick, ref deltaTime);
       }
    }

    void OnSingleFrameUpdate(int tickCount, ref int deltaTime)
    {
        int dis = 0;
        while (tickCount > 0)
        {
            dis = (int)(VisualTime - LogicTime);
            // With delta 60, a lead of 130 runs two frames and leaves 10.
            if (dis >= _logicFrameDelta)
            {
                tickCount--;
                UpdateFrameCommand();
            }
            else
            {
                break;
            }
        }
    }

    void OnMultiFrameUpdate(int tickCount, ref int deltaTime)
    {
        // While set, UpdateFrame0 and UpdateFrame1 return early.
        _isUpdate = true;

        // This tick's scaled time is taken back out of visual time, and deltaTime is returned as
        // 0.
        _visualFrameTotal -= deltaTime;
        SpaceControllor.FrameDelta = 0;

        tickCount = ViMathDefine.Clamp(tickCount - 5, 0, 100);
        while (tickCount > 0)
        {
            tickCount--;
            UpdateFrameCommand();
            // If logic now leads visual time, the visual layer advances by that lead capped at one
            // logic delta.
            int dis = (int)(LogicTime - VisualTime);
            if (dis <= 0)
            {
            }
            else if (dis >= _logicFrameDelta)
            {
                SpaceControllor.VisualUpdate((int)_logicFrameDelta);
            }
            else
            {
                SpaceControllor.VisualUpdate(dis);
            }
        }

        deltaTime = 0;
        _isUpdate = false;
    }

    public void UpdateFrame1()
    {
        if (_isUpdate)
        {
            return;
        }

        // Example: server frame 10 with delta 60 gives 600; visual time 570 sets FrameDelta to 30,
        // and larger gaps are capped at 60.
        int dif = (int)(_srvFrameNum * _logicFrameDelta - VisualTime);
        if (dif > 0)
        {
            dif = ViMathDefine.Min(dif, (int)_logicFrameDelta);
            SpaceControllor.FrameDelta = dif;
        }
        else
        {
            SpaceControllor.FrameDelta = 0;
        }
    }

    void UpdateFrameCommand()
	{
        _logicFrameNum++;
        _logicFrameTotal += _logicFrameDelta;

        var head = _packetList.GetHead();
        var packet = head.Data;
        _IS.Init(packet.Cache, 0, packet.Length);
        while (_IS.RemainLength > 0)
        {
            byte opCode = 0;
            _IS.Read(out opCode);
            // Reading stops at opcode 135 or on a stream error; any other opcode goes to the
            // handler with the stream.
            if(opCode == 135)
            {
                break;
            }
            CellPlayerRakNetExecer.OnHandle(opCode, _IS);

            if (_IS.Error)
            {
                ViDebuger.Error("error");
                break;
            }
        }

        head.Detach();
        DeAlloc(head);

        if (SpaceControllor.CurrentSpace != null)
            SpaceControllor.CurrentSpace.OnLogicUpdate((int)_logicFrameDelta);
    }
}
