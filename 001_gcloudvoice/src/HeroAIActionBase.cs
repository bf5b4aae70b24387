/*
 * Base for one hero bot behaviour. Initialize binds it to a HeroAIController and then runs the
 * OnInitialize hook, where subclasses set weight, mask and an optional active condition.
 * Subclasses override Reset to report whether they can run, and override OnStart and OnEnd, which
 * toggle the _active flag. Changes to weight and to EnableBot are announced through the
 * onWeightChange and onEnableChange delegates. Disabling an action that is running ends it and
 * resets the shared bot controller. MoveToPos is the shared movement helper: it steers toward the
 * first point of a navigated path and returns an estimated travel time.
 */
using System;
using System.Collections.Generic;


public class HeroAIActionBase
{
    public delegate void OnChangeDelegate(HeroAIActionBase action);
    public OnChangeDelegate onEnableChange;
    public OnChangeDelegate onWeightChange;

    protected HeroAIController _heroAIController = null;
    protected bool _initialized = false;
    protected bool _active = false;

    protected bool _enable = true;
    protected int _weight = 0;
    protected int _mask = 0;
    private StateConditionStruct _activeCondition = new StateConditionStruct();
    protected int _delayStartTime = ViConstValueDefine.MAX_INT32;
    protected HeroAIController heroAIController { get { return _heroAIController; } }
    /// <summary>
    /// self, and every member that uses it, dereferences _heroAIController, so Initialize must have
    /// run first.
    /// </summary>
    protected GameUnit self { get { return _heroAIController.self; } }

    protected virtual void OnInitialize() { }
    public virtual void OnReset() { }
    public virtual bool Reset(int iWeight) { return true; }

    public virtual string GetPrintStr()
    {
        return this.GetType().ToString() + ",heroID:" + self.Info.ID;
    }

    public virtual void OnStart()
    {
        // Calling OnStart again while already active returns without logging anything.
        if (_active)
        {
            return;
        }
        _active = true;
        ViDebuger.Notice(Type() + "::OnStart");
    }
    public virtual void OnEnd()
    {
        if (!_active)
        {
            return;
        }
        ViDebuger.Notice(Type() + "::OnEnd");
        _active = false;
    }

    public string Type() { return GetType().ToString(); }

    public int weight
    {
        // onWeightChange fires only on an actual change, so assigning the same weight again
        // notifies nobody.
        set { if (_weight != value) { _weight = value; if (onWeightChange != null) { onWeightChange(this); } } }
        get { return _weight; }
    }
    public int mask
    {
        set
        {
            if (_mask != value)
            {
                _mask = value;
            }
        }
        get { return _mask; }
    }
    public StateConditionStruct ActiveCondition
    {
        set { _activeCondition = value; }
        get { return _activeCondition; }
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

    public bool IsStateOK()
    {
        return _heroAIController.self.IsMatch(_activeCondition);
    }

    public bool isActive { get { return _active; } }
    public bool EnableBot
    {
        set
        {
            if (_enable != value)
            {
                _enable = value;

                // The old active state is captured before SetEnable, because SetEnable may call
                // OnEnd, which clears _active; the Reset(false) below depends on the old value.
                bool isOldActive = isActive;
                SetEnable(_enable);
                if (onEnableChange != null) { onEnableChange(this); }
                // Only disabling an action that was running resets the bot controller; enabling,
                // or disabling an idle action, just notifies listeners.
                if (!value && isOldActive)
                {
                    ViewControllerManager.botController.Reset(false);
                }
            }

        }
        get { return _enable; }
    }

    public int MoveToPos(ViInt3 kToPos, int iMoveSpeed)
    {
        System.Collections.Generic.List<ViInt3> posList = new System.Collections.Generic.List<ViInt3>();
        // Navigate fills posList, and only its first point is used, so the hero turns toward the
        // next point of the path rather than the goal; an empty list means heading straight at
        // kToPos.
        SpaceControllor.CurrentSpace.Navigate(self.Position, kToPos, 1000u, posList);
        ViInt3 kTempPos;
        if (posList.Count > (int)MathDefine.ARRAY_0)
        {
            kTempPos = posList[(int)MathDefine.ARRAY_0];
        }
        else
        {
            kTempPos = kToPos;
        }
        int iAngle = ViGeographicObject.AngleInt(self.Position, kTempPos);
        heroAIController.MoveTo(iAngle);
        // The estimate uses only the straight distance to that first point, not the whole path, so
        // callers must step again after that time.
        int dist = ViMath2D.Length(kTempPos, self.Position);

        return Spell_Static_func.Divide_ViInt(dist, iMoveSpeed);
    }

    public void StopMove()
    {
        if (self.IsMoveing())
        {
            heroAIController.StopMove();
        }
    }

    public void Initialize(HeroAIController theBot)
    {
        _heroAIController = theBot;
        _initialized = true;
        OnInitialize();
    }

    /// <summary>
    /// Only the disable direction has an effect here: it ends a running action, while enabling does
    /// not start it.
    /// </summary>
    private void SetEnable(bool enable)
    {
        if (!enable)
        {
            if (isActive)
            {
                OnEnd();
            }
        }
    }
}
