/*
 * Reference-counts state indices and exposes them as a bitmask with a notifier list per index.
 * RefCounter keeps one counter per index and reports when a count first becomes nonzero or returns
 * to zero. StateProperty sets a bit only on that first step and clears it only when the count
 * reaches zero, and on each such transition calls OnModified on the notifiers registered for that
 * index, passing (false, true) or (true, false). PropertyStateNotifier watchers attach through
 * Register.
 */
using System;

/// <summary>
/// Add and Del report only count transitions, which StateProperty uses to decide when a bit turns
/// on or off.
/// </summary>
public class RefCounter : ViDeletableInterface
{
    /// <summary>
    /// Read when each instance is created to size its array, and by StateProperty for its notifier
    /// lists and bit loops.
    /// </summary>
    public static int   Size = 32;
    private int[]       _counts = new int[Size];
    public RefCounter()
    { 
    }
    public void Destroy()
    {
        _counts = null;
    }

    public void Clear()
    { 
        for (int i = 0; i < Size; i++)
        { 
            _counts[i] = 0;
        }
    }

    public bool Add(int index)
    {
        if (ViMathDefine.InArray(index, Size))
        {
            _counts[index]++;
            // True only for the step from 0 to 1; a second Add on the same index returns false.
            return (_counts[index] == 1);
        }
        return false;
    }
    public bool Add(int index, int count)
    {
        if (ViMathDefine.InArray(index, Size))
        {
            _counts[index] += count;
            // True when the counter held 0 before a nonzero add: 0 plus 3 gives 3, true; 2 plus 3
            // gives 5, false.
            return (_counts[index] == count);
        }
        return false;
    }
    public bool Del(int index)
    {
        if (ViMathDefine.InArray(index, Size))
        {
            _counts[index]--;
            // True when this removal brings the counter to exactly 0.
            return (_counts[index] == 0);
        }
        return false;
    }
    public bool Del(int index, int count)
    {
        if (ViMathDefine.InArray(index, Size))
        {
            _counts[index] -= count;
            return (_counts[index] == 0);
        }
        return false;
    }

    public int GetCount(int index)
    {
        if (ViMathDefine.InArray(index, Size))
        {
            return _counts[index];
        }
        return 0;
    }
    public bool HasCount(int index)
    {
        if (ViMathDefine.InArray(index, Size))
        {
            return (_counts[index] > 0);
        }
        return false;
    }
    public void Reset()
    {
        for (int i = 0; i < Size; i++)
        {
            _counts[i] = 0;
        }
    }
}


/// <summary>
/// Bitmask of up to RefCounter.Size states backed by reference counts, with one notifier list per
/// bit.
/// </summary>
public class StateProperty : ViDeletableInterface
{
    private int     _state;
    private RefCounter _counter = new RefCounter();

    private ViRefList2<PropertyNotifierInterface<Boolean>>[] _nodifiers = new ViRefList2<PropertyNotifierInterface<bool>>[RefCounter.Size];

    public StateProperty()
    {
        for (int i = 0; i < RefCounter.Size; i++)
        {
            _nodifiers[i] = new ViRefList2<PropertyNotifierInterface<bool>>();
        }
    }

    public int State
    {
        get { return _state; }
    }

    /// <summary>
    /// Reads each node and advances before calling Destroy, since a notifier's Destroy may detach
    /// its own node from the list.
    /// </summary>
    public void Destroy()
    {
        for (int i = 0; i < _nodifiers.Length; i++)
        {
            _nodifiers[i].BeginIterator();
            while (!_nodifiers[i].IsEnd())
            {
                PropertyNotifierInterface<bool> notifier = _nodifiers[i].CurrentNode.Data;
                _nodifiers[i].Next();
                notifier.Destroy();
            }
        }
        _counter.Destroy();        
    }

    /// <summary>
    /// Clears each attached notifier, which for PropertyStateNotifier drops its callbacks and
    /// detaches it, then zeroes the mask and counts without notifying anyone.
    /// </summary>
    public void Clear()
    { 
        for (int i = 0; i < _nodifiers.Length; i++)
        { 
            _nodifiers[i].BeginIterator();
            while (!_nodifiers[i].IsEnd())
            {
                PropertyNotifierInterface<bool> notifier = _nodifiers[i].CurrentNode.Data;
                _nodifiers[i].Next();
                notifier.Clear();            
            }
        }
        _state = 0;
        _counter.Clear();
    }

    /// <summary>
    /// A null condition matches, and a zero ReqState or NotState skips that test; ReqState needs
    /// every listed bit set, NotState rejects the state if any listed bit is set.
    /// </summary>
    public bool IsMatch(StateConditionStruct condition)
    {
        if (condition == null)
        { 
            return true;
        }
        if (condition.ReqState != 0)
        {
            if (!ViMask64.HasAll(_state, condition.ReqState))
            {
                return false;
            }
        }

        if (condition.NotState != 0)
        {
            if (ViMask64.HasAny(_state, condition.NotState))
            {
                return false;
            }
        }
        return true;
    }

    public void Register(int state, PropertyStateNotifier nodifier)
    {
        // Indices rejected by the range check are not registered, and no error is reported.
        if (ViMathDefine.InArray(state, RefCounter.Size))
        {
            nodifier.AttachTo(_nodifiers[state]);
        }
    }

    public void Register( ActionState state, PropertyStateNotifier nodifier)
    {
        Register((int)state, nodifier);
    }

    public void Register(ActionStateEx state, PropertyStateNotifier nodifier)
    {
        Register((int)state, nodifier);
    }

    public bool HasState(int state)
    {
        return ViMask64.HasAny(_state, ViMask32.Mask(state));
    }
    public bool HasStateMask(long stateMask)
    {
        return ViMask64.HasAll(_state, stateMask);
    }

    public void OnModified(ViRefList2<PropertyNotifierInterface<bool>> list, bool oldValue, bool newValue)
    {
        list.BeginIterator();
        while (!list.IsEnd())
        {
            PropertyNotifierInterface<bool> notifier = list.CurrentNode.Data;
            list.Next();
            notifier.OnModified(oldValue, newValue);
        }
    }

    public int GetCount(int state)
    {
        return _counter.GetCount(state);
    }

    /// <summary>
    /// The bit and its notifiers change only on the first add: two AddState(3) calls set bit 3 and
    /// notify (false, true) once, and the bit stays set until two DelState(3) calls.
    /// _nodifiers[state] is indexed only after the counter has accepted the index.
    /// </summary>
    public bool AddState(int state)
    {
        if (_counter.Add(state))
        {
            ViMask32.Add(ref _state, ViMask32.Mask(state));
            OnModified(_nodifiers[state], false, true);
            return true;
        }
        return false;
    }

    public bool AddState(int state, int count)
    {
        if (_counter.Add(state, count))
        {
            ViMask32.Add(ref _state, ViMask32.Mask(state));
            OnModified(_nodifiers[state], false, true);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds one reference for each set bit among the lowest RefCounter.Size bits.
    /// </summary>
    public void AddStateMask(int stateMask)
    { 
        for (int i = 0; i < RefCounter.Size; i++)
        { 
            if (ViMask32.HasAny(stateMask, ViMask32.Mask(i)))
            {
                this.AddState(i);
            }
        }
    }

    /// <summary>
    /// Clears the bit and notifies (true, false) only when the count reaches 0.
    /// </summary>
    public bool DelState(int state)
    {
        if (_counter.Del(state))
        {
            ViMask32.Del(ref _state, ViMask32.Mask(state));
            OnModified(_nodifiers[state], true, false);
            return true;
        }
        return false;
    }

    public bool DelState(int state, int count)
    {
        if (_counter.Del(state, count))
        {
            ViMask32.Del(ref _state, ViMask32.Mask(state));
            OnModified(_nodifiers[state], true, false);
            return true;
        }
        return false;
    }

    public void DelStateMask(int stateMask)
    {
        for (int i = 0; i < RefCounter.Size; i++)
        {
            if (ViMask32.HasAny(stateMask, ViMask32.Mask(i)))
            {
                this.DelState(i);
            }
        }
    }
}
