/*
 * Defines one step of an automated client. Each action has a weight, an enabled flag and a mask of
 * the robot states it may run in, and BotController starts the highest-weighted action that
 * matches. OnStart marks the action active and attaches OnStartTime to one tick node with span
 * delayStartTime, and OnResartClient to another with span RestartTime. OnEnd detaches both nodes
 * and clears the active flag. Subclasses set their weight, mask and times in OnInitialize, which
 * Initialize runs once the owning controller has been stored.
 */
using System;
using UnityEngine;

public class BotActionBase
{
    /// <summary>
    /// Signature shared by onEnableChange and onWeightChange; each handler receives the action
    /// whose value changed.
    /// </summary>
    public delegate void OnChangeDelegate(BotActionBase action);
    public OnChangeDelegate onEnableChange;
    public OnChangeDelegate onWeightChange;

    protected BotController _botController;
    protected bool _initialized;
    protected bool _active;
    protected int _weight;
    protected bool _enable = true;
    /// <summary>
    /// MAX_INT32 in either time field means the timer is not used, and OnStartAfterTime attaches no
    /// node for it.
    /// </summary>
    protected int _delayStartTime = ViConstValueDefine.MAX_INT32;
    protected int _RestartTime = ViConstValueDefine.MAX_INT32;
    /// <summary>
    /// Starts with every bit set; subclasses narrow it in OnInitialize.
    /// </summary>
    protected uint _activeStateMask = uint.MaxValue;

    private AppLodTickNode _startDelayTimeNode = new AppLodTickNode();
    private AppLodTickNode _RestartTimeNode = new AppLodTickNode();

    public BotActionBase()
    {
    }

    protected virtual void OnInitialize()
    {
    }

    public virtual void OnReset()
    {
    }

    /// <summary>
    /// BotController.Reset calls this on each enabled, state-matching candidate and takes the first
    /// that returns true; the base version always accepts.
    /// </summary>
    public virtual bool Reset(int iWeight)
    {
        return true;
    }

    public virtual string GetPrintStr()
    {
        return this.GetType().ToString() + " - " + ClientRobotStateManager.clientRobotState.CurrentState().sName;
    }

    public virtual void OnStart()
    {
        // A second OnStart while already active returns here, so the tick nodes are not attached
        // twice.
        if (_active)
            return;

        _active = true;

        ViDebuger.Notice(Type() + "::OnStart");
        OnStartAfterTime();
    }

    public virtual void OnEnd()
    {
        if (!_active)
            return;

        ViDebuger.Notice(Type() + "::OnEnd");
        // Both nodes are detached before _active is cleared, so no callback stays attached to an
        // ended action.
        StopTick();
        _active = false;

    }

    public virtual void OnStartTime(int deltaTime)
    {
        // Detaches the start-delay node once its callback has run.
        _startDelayTimeNode.Detach();
    }
    public virtual void OnResartClient(int deltaTime)
    {
        // Detaches the restart node and then calls the owning controller, so Initialize must have
        // set _botController first.
        _RestartTimeNode.Detach();
        _botController.On_Kill_Process();
    }

    public string Type()
    {
        return this.GetType().ToString();
    }

    public int weight
    {
        set
        {
            // Only a real change raises onWeightChange.
            if (_weight != value)
            {
                _weight = value;
                if (onWeightChange != null)
                    onWeightChange.Invoke(this);
            }
        }
        get { return _weight; }
    }

    public uint activeStateMask
    {
        set
        {
            if (_activeStateMask != value)
            {
                _activeStateMask = value;
            }
        }
        get { return _activeStateMask; }
    }

    public int delayStartTime
    {
        set
        {
            if (_delayStartTime != value)
            {
                _delayStartTime = value;
            }
        }
        get { return _delayStartTime; }
    }
    public int RestartTime
    {
        set
        {
            if (_RestartTime != value)
            {
                _RestartTime = value;
            }
        }
        get { return _RestartTime; }
    }

    public void StopTick()
    {
        _startDelayTimeNode.Detach();
        _RestartTimeNode.Detach();
    }

    public void OnStartAfterTime()
    {
        // Example: GameEnd sets delayStartTime to 2000, so its start node gets span 2000; an
        // action left at MAX_INT32 gets no start node.
        if (_delayStartTime < ViConstValueDefine.MAX_INT32)
        {
            _startDelayTimeNode.SetSpan(_delayStartTime);
            _startDelayTimeNode.Attach(OnStartTime);
        }
        if (_RestartTime < ViConstValueDefine.MAX_INT32)
        {
            _RestartTimeNode.SetSpan(_RestartTime);
            _RestartTimeNode.Attach(OnResartClient);
        }
    }

    public bool IsStateOK(uint mask)
    {
        // Compares this action's mask with the controller's current state mask through
        // ViMask32.HasAll.
        return ViMask32.HasAll(_activeStateMask, mask);
    }

    public bool isActive
    {
        get { return _active; }
    }

    public bool EnableBot
    {
        get { return _enable; }
        set
        {
            if (_enable != value)
            {
                _enable = value;
                // Read before SetEnable, because SetEnable may call OnEnd and clear _active.
                bool oldActive = isActive;
                SetEnable(_enable);
                if (onEnableChange != null)
                    onEnableChange.Invoke(this);

                // Only a disable that ended a running action asks the global bot controller to
                // choose another action.
                if (!value && oldActive)
                {
                    ViewControllerManager.botController.Reset();
                }
            }
        }
    }

    public void Initialize(BotController theBot)
    {
        _botController = theBot;
        // The controller is stored before OnInitialize runs, so subclass setup and later callbacks
        // can use it.
        _initialized = true;

        OnInitialize();
    }

    private void SetEnable(bool enable)
    {
        // Disabling ends the action if it is running; enabling starts nothing by itself.
        if (!enable && isActive)
        {
            OnEnd();
        }
    }
}
