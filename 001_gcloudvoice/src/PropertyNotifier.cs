/*
 * Holds numeric property values with clamping and change notification, plus watchers that turn
 * value changes into match and no-match callbacks. SingleProperty keeps a value and a list of
 * attached notifier nodes; each ModifyValue override clamps the new value, passes old and new
 * values to UpdateNotifiers, then stores it. Notifiers join a list through Register and AttachTo:
 * PropertyNotifier forwards each change it receives, while PropertyRangeNotifier and
 * PropertyStateNotifier react only when their match result flips. StatePropertyNotifiers and
 * Int32PropertyNotifiers register many such watchers on a GameUnit and combine them into one
 * aggregate state, firing their own callbacks only when that combined result changes.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// Passes each change it is told about, without filtering, to one callback: directly when
/// syncNotify is true, otherwise deferred through its own ViFramEndCallback2 with AsynExec.
/// </summary>
public abstract class PropertyNotifier<T> : ViDeletableInterface, PropertyNotifierInterface<T>
{
    private bool                                      _syncNotify;
    private ViRefNode2<PropertyNotifierInterface<T>> _attachNode;
    private ViFramEndCallback2<T,T>.Callback     _notifyCB;
    private ViFramEndCallback2<T, T> _asyncCallback = new ViFramEndCallback2<T, T>();
    public PropertyNotifier(bool syncNotify, ViFramEndCallback2<T,T>.Callback notifyCB)
    {
        _syncNotify = syncNotify;
        _notifyCB   = notifyCB;
        // The node wraps this notifier so a property's list can hold it; AttachTo pushes this node
        // into a list and Detach unlinks it.
        _attachNode = new ViRefNode2<PropertyNotifierInterface<T>>(this);
    }

    public void Clear()
    { 
        Detach();
    }

    /// <summary>
    /// Clear runs first so the node and the deferred-call object are detached while _asyncCallback
    /// still exists; with _notifyCB null, any later OnModified returns at once.
    /// </summary>
    public void Destroy()
    { 
        Clear();
        _notifyCB = null;
        _asyncCallback = null;
    }

    public void AttachTo(ViRefList2<PropertyNotifierInterface<T>> list)
    {
        list.Push(_attachNode);
    }
    public void Detach()
    {
        _asyncCallback.Detach();
        _attachNode.Detach();
    }

    public void OnModified(T oldValue, T newValue)
    { 
        if (_notifyCB == null)
        { 
            return;
        }

        // In synchronous mode the callback runs inside the property's ModifyValue, before the new
        // value is stored, so the property's Value still reads the old value there.
        if (_syncNotify)
        { 
            _notifyCB(oldValue, newValue);
        }
        else
        {
            _asyncCallback.AsynExec(_notifyCB, oldValue, newValue);
        }
    }
 }

/// <summary>
/// Watches one boolean state and calls matchCB when the reported value becomes equal to matchValue
/// and nomatchCB when it stops being equal; reports that leave the match result unchanged cause no
/// callback, and callbacks are always called directly.
/// </summary>
public class PropertyStateNotifier : ViDeletableInterface, PropertyNotifierInterface<bool>
{
    public enum State
    {
        Match   = 0,
        NoMatch = 1,
    }
    private State                                _state;
    private bool                                 _matchValue;
    private ViCallback.Callback0                _matchCallback;
    private ViCallback.Callback0                _nomatchCallback;
    private ViRefNode2<PropertyNotifierInterface<bool>> _attachNode;

    public PropertyStateNotifier(bool value, bool matchValue, bool syncNotify, ViCallback.Callback0 matchCB, ViCallback.Callback0 nomatchCB)
    {
        // The initial state comes from the current value so the first OnModified fires only on a
        // real transition; with value false and matchValue true it starts in NoMatch, and a later
        // report of true switches to Match and calls matchCB.
        _state          = (value == matchValue) ? State.Match : State.NoMatch;
        _matchValue     = matchValue;
        _matchCallback  = matchCB;
        _nomatchCallback= nomatchCB;
        _attachNode     = new ViRefNode2<PropertyNotifierInterface<bool>>(this);
    }
    public bool MatchState
    {
        get { return _state == State.Match; }
    }
    public bool NoMatchState
    {
        get { return _state == State.NoMatch; }
    }

    public void Destroy()
    { 
        Clear();
        _attachNode = null;
    }

    /// <summary>
    /// Clear keeps _attachNode so Detach still works afterwards; Destroy additionally drops the
    /// node.
    /// </summary>
    public void Clear()
    { 
        _matchCallback    = null;
        _nomatchCallback  = null;
        _attachNode.Detach();
    }
    public void Detach()
    {
        _attachNode.Detach();
    }

    public void AttachTo(ViRefList2<PropertyNotifierInterface<bool>> list)
    {
        list.Push(_attachNode);
    }
    /// <summary>
    /// Only newValue is consulted; the stored _state, not the caller's oldValue, decides whether a
    /// transition happened.
    /// </summary>
    public void OnModified(bool oldValue, bool newValue)
    {
        if (MatchState)
        {
            if (newValue != _matchValue)
            {
                _state = State.NoMatch;
                OnNoMatchCallback();
            }
        }
        else if (NoMatchState)
        {
            if (newValue == _matchValue)
            {
                _state = State.Match;
                OnMatchCallback();
            }
        }
    }
    public void OnMatchCallback()
    { 
        if (_matchCallback != null)
        { 
            _matchCallback();
        }
    }
    public void OnNoMatchCallback()
    {
        if (_nomatchCallback != null)
        { 
            _nomatchCallback();
        }
    }
}
/// <summary>
/// Tracks whether a value passes the subclass's IsMatch test and calls matchCB or nomatchCB, with
/// old and new values, only when that result flips; changes that stay on the same side are silent.
/// </summary>
public abstract class PropertyRangeNotifier<T> : ViDeletableInterface, PropertyNotifierInterface<T>
{
    public enum State
    {
        Match       = 0,
        NoMatch     = 1,
    }
    protected T                                _minValue;
    protected T                                _maxValue;
    private State                              _state;

    private bool                                    _syncNotify;
    private ViFramEndCallback2<T,T>.Callback    _matchCB;
    private ViFramEndCallback2<T,T>.Callback    _nomatchCB;
    private ViRefNode2<PropertyNotifierInterface<T>>  _attachNode;
    public abstract bool IsMatch(T newValue);
    private ViFramEndCallback2<T, T> _asyncCallback = new ViFramEndCallback2<T, T>();
    public PropertyRangeNotifier(T value, T minValue, T maxValue, bool syncNotify, ViFramEndCallback2<T,T>.Callback matchCB, ViFramEndCallback2<T, T>.Callback nomatchCB)
    {
        _minValue   = minValue;
        _maxValue   = maxValue;
        _matchCB    = matchCB;
        _nomatchCB  = nomatchCB;
        _syncNotify = syncNotify;
        // _minValue and _maxValue are assigned before this line because the IsMatch override reads
        // them while still inside the base constructor.
        _state      = IsMatch(value) ? State.Match : State.NoMatch;
        _attachNode = new ViRefNode2<PropertyNotifierInterface<T>>(this);
    }

    public bool MathState
    {
        get { return _state == State.Match; }
    }
    public bool NoMathState
    {
        get { return _state == State.NoMatch; }
    }

    public void Clear()
    {
        Detach();
        _matchCB = null;
        _nomatchCB = null;
    }
    public void Destroy()
    { 
        Clear();
        _attachNode = null;
    }

    public void AttachTo(ViRefList2<PropertyNotifierInterface<T>> list)
    {
        list.Push(_attachNode);
    }
    public void Detach()
    {
        _attachNode.Detach();
    }


    /// <summary>
    /// Example with range 10..20 in Match: a change from 15 to 25 moves to NoMatch and reports (15,
    /// 25), a further change from 25 to 30 is silent, and a change back to 12 returns to Match.
    /// </summary>
    public void OnModified(T oldValue, T newValue)
    {
        if (_state == State.Match)
        {
            if (IsMatch(newValue))
            {
                return;
            }

            // The state is updated before the null-callback check, so even without a callback the
            // notifier keeps tracking which side of the test the value is on.
            _state = State.NoMatch;

            if (_nomatchCB == null)
            {
                return ;
            }

            if (_syncNotify)
            { 
                _nomatchCB(oldValue, newValue);
            }
            else
            {
                _asyncCallback.AsynExec(_nomatchCB, oldValue, newValue);
            }

        }
        else if (_state == State.NoMatch )
        { 
            if (!IsMatch(newValue))
            {
                return;
            }

            _state = State.Match;
            if (_matchCB == null)
            {
                return;
            }

            if (_syncNotify)
            { 
                _matchCB(oldValue, newValue);
            }
            else
            {
                _asyncCallback.AsynExec(_matchCB, oldValue, newValue);
            }
        }

    }
}

public class Int32PropertyNotifier : PropertyNotifier<int>
{
    public Int32PropertyNotifier(bool syncNotify, ViFramEndCallback2<int,int>.Callback notifyCB)
        :base(syncNotify, notifyCB)
    {
    }
}

public class Int32PropertyRangeNotifier : PropertyRangeNotifier<int>
{
    public Int32PropertyRangeNotifier(int value,  int minValue, int maxValue, bool syncNotify, ViFramEndCallback2<int,int>.Callback matchCB, ViFramEndCallback2<int,int>.Callback nomatchCB)
        :base(value, minValue, maxValue, syncNotify,matchCB, nomatchCB)
    {
    }
    
    /// <summary>
    /// Inclusive at both ends: with min 10 and max 20, the values 10 and 20 match, 9 and 21 don't.
    /// </summary>
    public override bool IsMatch(int newValue)
    {
        return (newValue >= _minValue && newValue <= _maxValue) ;
    }
}

/// <summary>
/// Combines many state watchers into one condition: every bit listed in ReqState or ReqStateEx must
/// be set and every bit in NotState or NotStateEx must be clear. Each watcher calls back into this
/// object, which recomputes the aggregate and fires its own callbacks only when the combined result
/// changes.
/// </summary>
public class StatePropertyNotifiers : ViDeletableInterface
{ 
    public enum State
    { 
        Match   = 0,
        NoMatch = 1,
    }

    private State                           _state;
    private ViCallback.Callback0           _matchCallback;
    private ViCallback.Callback0           _nomatchCallback;
    /// <summary>
    /// _reqNotifiers hold watchers that match while their bit is set; _noNotifiers hold watchers
    /// that match while their bit is clear.
    /// </summary>
    private List<PropertyStateNotifier>    _reqNotifiers = new List<PropertyStateNotifier>();
    private List<PropertyStateNotifier>    _noNotifiers  = new List<PropertyStateNotifier>();

    public StatePropertyNotifiers()
    { 

    }
    public bool MatchState
    {
        get { return _state == State.Match; }
    }
    public bool NoMatchState
    {
        get { return _state == State.NoMatch; }
    }

    public void Destroy()
    {
        Clear(_reqNotifiers);
        Clear(_noNotifiers);
        _matchCallback      = null;
        _nomatchCallback    = null;
    }

    public void Clear(List<PropertyStateNotifier> list)
    { 
        for (int i = 0; i < list.Count; i++)
        { 
            list[i].Clear();
        }
        list.Clear();
    }
    /// <summary>
    /// Bit indices 0 to 31 are tested in each of the four masks, and a bit named in several masks
    /// gets one watcher per mask. Required bits use matchValue true and report gains through
    /// OnMatch; forbidden bits use false and OnMatch1; both report losses through OnNoMatch.
    /// </summary>
    public void Init(GameUnit entity, StateConditionStruct condition, ViCallback.Callback0 matchCallback, ViCallback.Callback0 onmatchCallback )
    {
        // With a null condition nothing is registered, the callbacks stay unset and _state keeps
        // its default, Match.
        if (condition == null)
        { 
            return ;
        }
        for (int index = 0; index < 32; index++)
        {
            if (ViMask64.HasAny(condition.ReqState, ViMask32.Mask(index)))
            {
                PropertyStateNotifier nodifier = new PropertyStateNotifier(entity.StateProperty.HasState(index), true, true, OnMatch, OnNoMatch);
                entity.StateProperty.Register(index, nodifier);
                _reqNotifiers.Add(nodifier);
            }

            if (ViMask64.HasAny(condition.NotState, ViMask32.Mask(index)))
            {
                PropertyStateNotifier nodifier = new PropertyStateNotifier(entity.StateProperty.HasState(index), false, true, OnMatch1, OnNoMatch);
                entity.StateProperty.Register(index, nodifier);
                _noNotifiers.Add(nodifier);
            }

            if (ViMask64.HasAny(condition.ReqStateEx, ViMask32.Mask(index)))
            {
                PropertyStateNotifier nodifier = new PropertyStateNotifier(entity.StatePropertyEx.HasState(index), true, true, OnMatch, OnNoMatch);
                entity.StatePropertyEx.Register(index, nodifier);
                _reqNotifiers.Add(nodifier);
            }

            if (ViMask64.HasAny(condition.NotStateEx, ViMask32.Mask(index)))
            {
                PropertyStateNotifier nodifier = new PropertyStateNotifier(entity.StatePropertyEx.HasState(index), false, true, OnMatch1, OnNoMatch);
                entity.StatePropertyEx.Register(index, nodifier);
                _noNotifiers.Add(nodifier);
            }
        }
        _matchCallback = matchCallback;
        // The fourth argument is stored as the no-match callback.
        _nomatchCallback = onmatchCallback;

        // With empty watcher lists both scans return true, so a condition naming no bits starts in
        // Match.
        _state = (IsMatch() && IsNoMatch()) ? State.Match : State.NoMatch;
    }

    /// <summary>
    /// Scans until the first watcher in NoMatch; the index reaches the list count only if none was
    /// found, so an empty list returns true.
    /// </summary>
    public bool IsMatch()
    { 
        int count = 0;
        for (; count < _reqNotifiers.Count; count++)
        { 
            if (_reqNotifiers[count].NoMatchState)
            {
                break;
            }
        }
        return (count == _reqNotifiers.Count);
    }
    /// <summary>
    /// Same scan over the forbidden-bit watchers.
    /// </summary>
    public bool IsNoMatch()
    { 
        int count = 0;
        for (; count < _noNotifiers.Count; count++)
        { 
            if (_noNotifiers[count].NoMatchState)
            {
                break;
            }
        }
        return (count == _noNotifiers.Count);
    }

    /// <summary>
    /// A required-bit watcher has just reached Match; the aggregate enters Match only if all
    /// required watchers and all forbidden-bit watchers match, and leaves Match if the required
    /// scan fails.
    /// </summary>
    public void OnMatch()
    { 
        bool isMatch = this.IsMatch();
        if (MatchState)
        {
            if (!isMatch)
            {
                _state = State.NoMatch;
                OnNoMatchCallback();
            }
        }
        else if (NoMatchState )
        {
            if (isMatch && IsNoMatch())
            {
                _state = State.Match;
                OnMatchCallback();
            }
        }
    }

    /// <summary>
    /// One watcher losing its match breaks the whole condition, so no scan is needed: a Match
    /// aggregate drops to NoMatch, and a NoMatch aggregate stays as it is.
    /// </summary>
    public void OnNoMatch()
    { 
        if (MatchState)
        {
            _state = State.NoMatch;
            OnNoMatchCallback();
        }
    }
    /// <summary>
    /// Counterpart of OnMatch for forbidden-bit watchers. Example: ReqState bit 2 is set and
    /// NotState bit 5 gets cleared, so the bit-5 watcher flips to Match and calls here; both scans
    /// pass and the match callback fires.
    /// </summary>
    public void OnMatch1()
    {
        bool isNoMatch = this.IsNoMatch();
        if (MatchState)
        {
            if (!isNoMatch)
            {
                _state = State.NoMatch;
                OnNoMatchCallback();
            }
        }
        else if (NoMatchState)
        {
            if (isNoMatch && IsMatch())
            {
                _state = State.Match;
                OnMatchCallback();
            }
        }
    }
    public void OnMatchCallback()
    {
        if (_matchCallback != null)
        {
            _matchCallback();
        }
    }
    public void OnNoMatchCallback()
    {
        if (_nomatchCallback != null)
        { 
            _nomatchCallback();
        }
    }
}

/// <summary>
/// Combines range watchers on several integer properties of a GameUnit into one condition that
/// holds when each watched value lies in its range, firing its callbacks only when that combined
/// result changes.
/// </summary>
public class Int32PropertyNotifiers : ViDeletableInterface
{
    public enum State
    {
        Match   = 0,
        NoMatch = 1,
    }

    private State                                    _state;
    private ViCallback.Callback0                    _matchCallback;
    private ViCallback.Callback0                    _nomatchCallback;
    private List<PropertyRangeNotifier<int>>        _notifiers   = new List<PropertyRangeNotifier<int>>();

    public Int32PropertyNotifiers()
    {
    }
    public bool MatchState
    {
        get { return _state == State.Match; }
    }
    public bool NoMatchState
    {
        get { return _state == State.NoMatch; }
    }
    /// <summary>
    /// Entries that are empty, or whose Type has no Int32PropertyEx on the entity, are skipped and
    /// impose no condition; each other entry gets an inclusive range watcher seeded with the
    /// current value, using Inf as min and Sup as max and notifying synchronously.
    /// </summary>
    public void Init(GameUnit entity, ViStaticArray<UnitValueRange> condition, ViCallback.Callback0 matchCallback, ViCallback.Callback0 nomatchCallback)
    {
        _matchCallback      = matchCallback;
        _nomatchCallback    = nomatchCallback;

        for (int count = 0; count < condition.Length; count++)
        {
            UnitValueRange valueRange = condition[count];

            if (valueRange.IsEmpty())
            {
                continue;
            }

            Int32PropertyEx property = entity.GetInt32Property(valueRange.Type);
            if (property == null)
            { 
                continue ;
            }

            int initValue = entity.GetProperty(valueRange.Type);

            Int32PropertyRangeNotifier nodifier = new Int32PropertyRangeNotifier(initValue, valueRange.Value.Inf, valueRange.Value.Sup, true, OnMatch, OnNoMatch);
            property.Register(nodifier);
            _notifiers.Add(nodifier);
        }

        // With no usable entries the list is empty and IsMatch returns true, so the aggregate
        // starts in Match.
        if (IsMatch())
        {
            _state = State.Match;
        }
        else
        {
            _state = State.NoMatch;
        }
    }

    /// <summary>
    /// Detaching unlinks each watcher from its property, so later changes to those properties no
    /// longer reach this object.
    /// </summary>
    public void Destroy()
    { 
        for (int count = 0; count < _notifiers.Count; count++)
        { 
            _notifiers[count].Detach();
        }
        _notifiers.Clear();        
    }

    public bool IsMatch()
    { 
        int count = 0;
        for (; count < _notifiers.Count; count++)
        { 
            if (_notifiers[count].NoMathState)
            {
                break;
            }
        }
        return (count == _notifiers.Count);
    }

    /// <summary>
    /// A watcher re-entered its range; the decision uses only the watchers' states, and Match is
    /// reached once all of them are in range again.
    /// </summary>
    public void OnMatch(int oldValue, int newValue)
    { 
        bool isMatch = this.IsMatch();
        if (MatchState)
        {
            if (!isMatch)
            {
                _state = State.NoMatch;
                OnNoMatchCallback();
            }
        }
        else if (NoMatchState)
        {
            if (isMatch)
            {
                _state = State.Match;
                OnMatchCallback();
            }
        }
    }

    /// <summary>
    /// A single watcher leaving its range is enough to break the condition.
    /// </summary>
    public void OnNoMatch(int oldValue, int newValue)
    { 
        if( MatchState )
        { 
            _state = State.NoMatch;
            OnNoMatchCallback();
        }
    }

    public void OnMatchCallback()
    { 
        if (_matchCallback != null)
        { 
            _matchCallback();
        }
    }
    public void OnNoMatchCallback()
    {
        if (_nomatchCallback != null)
        { 
            _nomatchCallback();
        }
    }
}


/// <summary>
/// Base for a clamped value with a list of attached notifiers; subclasses supply SetValue and
/// ModifyValue. _isAdd and _isDec start true, and the ModifyValue overrides check them before
/// applying a positive or negative delta.
/// </summary>
public abstract class SingleProperty<T> : ViDeletableInterface
{
    protected bool                              _isAdd;
    protected bool                              _isDec;
    protected T                                 _value;
    protected ViRefList2<PropertyNotifierInterface<T>>        _list;

    public SingleProperty()
    { 
        _isAdd = true;
        _isDec = true;        
        _value = default(T);
        _list  = new ViRefList2<PropertyNotifierInterface<T>>();
    }

    public T Value
    {
        get { return _value; }
    }

    public virtual void Destroy()
    {
        _value = default(T);
        ViDeleter.Destroy(_list);
    }

    public T GetValue()
    { 
        return _value;
    }

    public void SetAddState(bool isAdd)
    { 
        _isAdd = isAdd;
    }

    public void SetDecState(bool isDec)
    { 
        _isDec = isDec;
    }

    public abstract T SetValue(T value);

    public abstract T ModifyValue(T value);

    /// <summary>
    /// The notifier attaches its own node to this property's list, so detaching the notifier later
    /// removes it without going through the property.
    /// </summary>
    public void Register(PropertyNotifierInterface<T> notifier)
    {
        notifier.AttachTo(_list);
    }

    /// <summary>
    /// Each node is read and the cursor moved past it before OnModified runs, so a notifier may
    /// detach its own node during its callback while the walk goes on to the rest of the list.
    /// </summary>
    public void UpdateNotifiers(T oldValue, T newValue)
    { 
        _list.BeginIterator();
        while (!_list.IsEnd())
        {
            ViRefNode2<PropertyNotifierInterface<T>> node = _list.CurrentNode;
            _list.Next();
            node.Data.OnModified(oldValue, newValue);
        }
    }
 }

namespace PropertyNotifiers { // UI helpers whose names the global protocol FloatProperty/UInt32Property structs take
/// <summary>
/// Float value clamped between optional min and max callbacks, 0 and float.MaxValue when absent,
/// with an optional completion callback after each ModifyValue that gets past the early checks.
/// </summary>
public class FloatProperty : SingleProperty<float>
{
    public delegate float GetValueDelegate();
    private GetValueDelegate            _getMinValueCB;
    private GetValueDelegate            _getMaxValueCB;
    private ViCallback<float, float>.Callback0            _setCompletedCB;

    public FloatProperty()
    {
    }

    public FloatProperty(ViCallback<float, float>.Callback0 dele)
    {
        _setCompletedCB = dele;
    }

    public FloatProperty(GetValueDelegate getMinValueCB, GetValueDelegate getMaxValueCB)
    {
        _getMinValueCB = getMinValueCB;
        _getMaxValueCB = getMaxValueCB;
    }

    public FloatProperty(GetValueDelegate getMinValueCB, GetValueDelegate getMaxValueCB, ViCallback<float, float>.Callback0 dele)
    {
        _getMinValueCB  = getMinValueCB;
        _getMaxValueCB  = getMaxValueCB;
        _setCompletedCB = dele;
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Stores the clamped value and returns the applied change, without notifying listeners or
    /// calling the completion callback as ModifyValue does. Example with max 100 and value 40:
    /// SetValue(150) stores 100 and returns 60.
    /// </summary>
    public override float SetValue(float value)
    {
        if (value == _value)
        { 
            return 0.0f;
        }

        float min = GetMinValue();
        float max = GetMaxValue();

        float oldValue = _value;
        float curValue = ViMathDefine.Clamp(value, min, max);
        float deltaValue = curValue - oldValue;
        _value = curValue;

        return deltaValue;
    }

    public float GetMinValue()
    {
        if (_getMinValueCB == null)
        {
            return 0.0f;
        }
        return _getMinValueCB();
    }

    public float GetMaxValue()
    {
        if (_getMaxValueCB == null)
        {
            return float.MaxValue;
        }
        return _getMaxValueCB();
    }

    /// <summary>
    /// Example with no min callback and value 3: ModifyValue(-5) clamps -2 to 0, notifies (3, 0),
    /// stores 0 and returns -3, the change actually applied.
    /// </summary>
    public override float ModifyValue(float deltaValue)
    {
        if (deltaValue == 0.0f)
        {
            return 0.0f;
        }

        if (deltaValue < 0.0f && !_isDec)
        { 
            return 0.0f;
        }

        if (deltaValue > 0.0f && !_isAdd)
        { 
            return 0.0f;
        }

        float min = GetMinValue();
        float max = GetMaxValue();

        float oldValue = _value;
        float curValue = ViMathDefine.Clamp(_value + deltaValue, min, max);
        // Notifiers run before _value is stored, so during a synchronous callback Value still
        // reads the old value; the new one arrives only as an argument.
        UpdateNotifiers(oldValue, curValue);
        _value = curValue;

        if (_setCompletedCB != null)
        {
            // The completion callback runs after the store, so it sees the new Value.
            _setCompletedCB(oldValue, curValue);
        }

        return curValue - oldValue;
    }
}

/// <summary>
/// Unsigned counterpart of FloatProperty with bounds 0 and uint.MaxValue when no callbacks are
/// given; Destroy also drops the three callbacks.
/// </summary>
public class UInt32Property : SingleProperty<uint>
{
    public delegate uint GetValueDelegate();
    private GetValueDelegate            _getMinValueCB;
    private GetValueDelegate            _getMaxValueCB;
    private ViCallback<uint, uint>.Callback0            _setCompletedCB;

    public UInt32Property()
    {
    }

    public UInt32Property(ViCallback<uint, uint>.Callback0 dele)
    {
        _setCompletedCB = dele;
    }

    public UInt32Property(GetValueDelegate getMinValueCB, GetValueDelegate getMaxValueCB)
    {
        _getMinValueCB = getMinValueCB;
        _getMaxValueCB = getMaxValueCB;
    }

    public UInt32Property(GetValueDelegate getMinValueCB, GetValueDelegate getMaxValueCB, ViCallback<uint, uint>.Callback0 dele)
    {
        _getMinValueCB = getMinValueCB;
        _getMaxValueCB = getMaxValueCB;
        _setCompletedCB = dele;
    }

    public override void Destroy()
    {
        base.Destroy();

        _getMinValueCB   = null;
        _getMaxValueCB   = null;
        _setCompletedCB  = null;
    }

    public override uint SetValue(uint value)
    {
        if (value == _value)
        {
            return 0;
        }

        uint min = GetMinValue();
        uint max = GetMaxValue();

        uint oldValue = _value;
        uint curValue = ViMathDefine.Clamp(value, min, max);
        uint deltaValue = curValue - oldValue;
        _value = curValue;

        return deltaValue;
    }

    public uint GetMinValue()
    {
        if (_getMinValueCB == null)
        {
            return 0;
        }
        return _getMinValueCB();
    }

    public uint GetMaxValue()
    {
        if (_getMaxValueCB == null)
        {
            return uint.MaxValue;
        }
        return _getMaxValueCB();
    }

    public override uint ModifyValue(uint deltaValue)
    {
        if (deltaValue == 0)
        {
            return 0;
        }

        if (deltaValue < 0 && !_isDec)
        {
            return 0;
        }

        if (deltaValue > 0 && !_isAdd)
        {
            return 0;
        }

        uint min = GetMinValue();
        uint max = GetMaxValue();

        uint oldValue = _value;
        uint curValue = ViMathDefine.Clamp(_value + deltaValue, min, max);
        UpdateNotifiers(oldValue, curValue);
        _value = curValue;

        if (_setCompletedCB != null)
        {
            _setCompletedCB(oldValue, curValue);
        }

        return curValue - oldValue;
    }
}
}

/// <summary>
/// Integer property that puts itself into a PropertyArray at slot Idx when constructed, so the
/// array can read and modify it by index. Bounds come from SetCallback and are 0 and int.MaxValue
/// while unset.
/// </summary>
public class Int32PropertyEx : SingleProperty<int>
{
    public delegate int GetValueDelegate();
    private GetValueDelegate            _getMinValueCB;
    private GetValueDelegate            _getMaxValueCB;
    protected ViCallback<int, int>.Callback0            _setCompletedCB;

    public Int32PropertyEx(EntityPropertyDef Idx, PropertyArray propertyArray)
    {
        // The slot is filled only if Idx passes the array's index check; otherwise the property
        // exists but can't be reached through the array.
        propertyArray.Add((int)Idx, this);
    }

    public void SetCallback(GetValueDelegate getMinValueCB, GetValueDelegate getMaxValueCB)
    { 
        _getMinValueCB = getMinValueCB;
        _getMaxValueCB = getMaxValueCB;
    }

    public void SetCallback(ViCallback<int,int>.Callback0 dele)
    {
        _setCompletedCB  = dele;
    }

    public override void Destroy()
    {
        base.Destroy();

        _getMinValueCB = null;
        _getMaxValueCB = null;
        _setCompletedCB = null;
    }

    public override int SetValue(int value)
    {
        if (value == _value)
        {
            return 0;
        }

        int min = GetMinValue();
        int max = GetMaxValue();

        int oldValue = _value;
        int curValue = ViMathDefine.Clamp(value, min, max);
        int deltaValue = curValue - oldValue;
        _value = curValue;

        return deltaValue;
    }

    public int GetMinValue()
    {
        if (_getMinValueCB == null)
        {
            return 0;
        }
        return _getMinValueCB();
    }

    public int GetMaxValue()
    {
        if (_getMaxValueCB == null)
        {
            return int.MaxValue;
        }
        return _getMaxValueCB();
    }

    /// <summary>
    /// Example with value 90 and max 100: ModifyValue(20) clamps 110 to 100, notifies (90, 100) to
    /// registered watchers such as range notifiers, and returns 10.
    /// </summary>
    public override int ModifyValue(int deltaValue)
    {
        if (deltaValue == 0)
        {
            return 0;
        }

        if (deltaValue < 0 && !_isDec)
        {
            return 0;
        }

        if (deltaValue > 0 && !_isAdd)
        {
            return 0;
        }

        int min = GetMinValue();
        int max = GetMaxValue();

        int oldValue = _value;
        int curValue = ViMathDefine.Clamp(_value + deltaValue, min, max);
        UpdateNotifiers(oldValue, curValue);
        _value = curValue;

        if (_setCompletedCB != null)
        {
            _setCompletedCB(oldValue, curValue);
        }

        return curValue - oldValue;
    }

    /// <summary>
    /// Adds the two current values and returns a plain int, not a property.
    /// </summary>
    public static int operator + (Int32PropertyEx a, Int32PropertyEx b)
    { 
        return a.Value + b.Value;
    }
}
