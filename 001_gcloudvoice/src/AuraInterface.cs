/*
 * Base lifecycle shared by unit and area auras. Start calls the OnStart hook, then activates at
 * once or after the delay. Active runs CheckActive and OnActive, then marks the aura active. With
 * a positive period it arms a long end timer for a negative tick count, or a repeating tick timer
 * otherwise. Ticks call OnTick until the tick count is used up, then End. Deactive undoes OnActive
 * and stops ticking; End deactivates, calls OnEnd and detaches every timer. Subclasses set _delay,
 * _period and _tickCount in their Init before Start.
 */
using UnityEngine;


public abstract class AuraInterface : ViDeletableInterface
{
    /// <summary>
    /// Length of the end timer armed in Active when the period is positive but the tick count is
    /// negative; such an aura never calls OnTick and ends when this fires.
    /// </summary>
    public static readonly int FIVE_HOUR = 1800000;

    protected int _level = 0;

    protected int _delay = 0;
    protected int _period = 0;
    protected int _tickCount = 0;

    /// <summary>
    /// OnTick calls made so far; nothing shown resets it, so ticks count across separate active
    /// spans.
    /// </summary>
    protected int _execCount = 0;

    protected State _state = State.None;

    protected GameUnit _caster = null;
    protected AuraStruct _info = null;

    protected EffectInterface _auraEffect = null;

    private ViTimeNode4 _tickTimeNode = new ViTimeNode4();
    private ViTimeNode1 _startTimeNode = new ViTimeNode1();
    private ViTimeNode1 _endTimeNode = new ViTimeNode1();

    protected AuraInterface()
    {
    }

    public virtual void Destroy()
    {
        _startTimeNode.Detach();
        _tickTimeNode.Detach();
        _endTimeNode.Detach();

        _startTimeNode = null;
        _tickTimeNode = null;
        _endTimeNode = null;
    }

    public int Level
    {
        get
        {
            return _level;
        }
    }

    public int Delay
    {
        get
        {
            return _delay;
        }
    }

    public int Period
    {
        get
        {
            return _period;
        }
    }

    public int TickCount
    {
        get
        {
            return _tickCount;
        }
    }

    public AuraStruct Info
    {
        get
        {
            return _info;
        }
    }

    public GameUnit Caster
    {
        get
        {
            return _caster;
        }
    }

    public bool ActiveState
    {
        get
        {
            return _state == State.Active;
        }
    }

    public EffectInterface AuraEffect
    {
        get
        {
            return _auraEffect;
        }
    }

    /// <summary>
    /// Adds a signed delta and clamps at 0; a tick timer already running keeps the period it was
    /// started with until the next Active.
    /// </summary>
    public void ModifyPeriod(int period)
    {
        _period = ViMathDefine.Max(0, _period + period);
    }

    public void Start()
    {
        OnStart();

        // With zero delay activation happens inside Start; otherwise the start timer calls
        // Active(true) later.
        if (_delay == 0)
        {
            OnStart(null);
        }
        else
        {
            LogicTimer.Instance.SetTime(_startTimeNode, _delay, OnStart);
        }
    }

    private void OnStart(ViTimeNodeInterface node)
    {
        Active(true);
    }

    public void Active(bool isStart)
    {
        // Repeat activations are ignored, so OnActive runs once per active span.
        if(ActiveState) 
        {
            return;
        }

        if(!CheckActive()) 
        {
            return;
        }

        OnActive(isStart);

        _state = State.Active;

        // Period 0 starts no timer: the aura stays active until End or Deactive is called from
        // elsewhere.
        if(_period > 0) 
        {
            if(_tickCount < 0) 
            {
                LogicTimer.Instance.SetTime(_endTimeNode, FIVE_HOUR, OnEnd);
            }
            else
            {
                _tickTimeNode.Start(LogicTimer.Instance.Timer, (uint)_period, OnTick);
            }
        }
    }

    /// <summary>
    /// Only the tick timer stops here; start and end timers keep running, so a pending FIVE_HOUR
    /// end can still fire.
    /// </summary>
    public void Deactive(bool isEnd)
    {
        if(!ActiveState) 
        {
            return;
        }

        OnDeactive(isEnd);

        _state = State.Deactive;

        if(_period > 0) 
        {
            _tickTimeNode.Detach();
        }
    }

    public void End()
    {
        // Deactive runs first so OnDeactive sees the aura still linked; OnEnd unlinks it
        // afterwards.
        Deactive(true);

        OnEnd();

        _startTimeNode.Detach();
        _tickTimeNode.Detach();
        _endTimeNode.Detach();
    }

    private void OnTick(ViTimeNodeInterface node)
    {
        if(ActiveState) 
        {
            // Ends on the fire where _execCount reaches max(0, TickCount-1). TickCount 3 gives
            // OnTick on the first two fires and End on the third. TickCount 0 or 1 ends on the
            // first fire with no OnTick. Fires while deactive are ignored.
            if(_execCount == ViMathDefine.Max(0, _tickCount - 1)) 
            {
                End();
                return;
            }

            OnTick();

            _execCount++;
        }
    }

    private void OnEnd(ViTimeNodeInterface node)
    {
        End();
    }

    /// <summary>
    /// Looks up a misc value by key for this aura's level; false when there is no aura data.
    /// </summary>
    public bool GetMiscValue(string key, ref int value)
    {
        if(Info != null) 
        {
            return Info.GetMiscValue(key, Level, ref value);
        }

        return false;
    }

    public int GetMiscValue(string name, int defaultValue)
    {
        int value = 0;

        if(GetMiscValue(name, ref value)) 
        {
            return value;
        }

        return defaultValue;
    }

    #region virtual function
    public virtual void OnStart()
    {

    }

    public virtual void OnEnd()
    {

    }

    public virtual void OnTick()
    {

    }

    public virtual bool CheckActive()
    {
        return true;
    }

    public virtual bool CheckDeactive()
    {
        return true;
    }

    public virtual void OnActive(bool isStart)
    {

    }

    public virtual void OnDeactive(bool isEnd)
    {
        
    }
    #endregion



    public enum State
    {
        None,
        Active,
        Deactive,
    }
}
