using System.Collections.Generic;

/// <summary>
/// State machine of one owner. States are registered by id; a change asks the current state first,
/// ends it, then starts the new one.
/// </summary>
public class FSMMachine<T>
{
    private T _owner;
    private FSMState<T> _current;
    private Dictionary<int, FSMState<T>> _states = new Dictionary<int, FSMState<T>>();
    private bool _changing;
    private int _pending = -1;

    public FSMMachine(T owner)
    {
        _owner = owner;
    }

    public FSMState<T> CurrentState
    {
        get { return _current; }
    }

    /// <summary>
    /// Id of the current state, -1 before the first change.
    /// </summary>
    public int State
    {
        get { return _current != null ? _current.State : -1; }
    }

    public void AddState(FSMState<T> state)
    {
        _states[state.State] = state;
    }

    public FSMState<T> GetState(int state)
    {
        FSMState<T> result;
        _states.TryGetValue(state, out result);
        return result;
    }

    /// <summary>
    /// Re-entering the current state restarts it. Returns false for an unknown id or when the current
    /// state refuses to be left. A change asked for while a state ends or starts (idle that finds a
    /// target attacks at once) is made once that state has finished starting, as the states' Start
    /// code goes on using the owner after asking.
    /// </summary>
    public bool ChangeState(int state)
    {
        FSMState<T> next = GetState(state);
        if (next == null)
        {
            return false;
        }
        if (_changing)
        {
            _pending = state;
            return true;
        }

        FSMState<T> old = _current;
        if (old != null && !old.CanTransition(_owner, next))
        {
            return false;
        }
        _changing = true;
        if (old != null)
        {
            old.End(_owner);
        }
        _current = next;
        next.Start(_owner);
        next.TransitionCompleted(_owner, old);
        _changing = false;

        int pending = _pending;
        _pending = -1;
        if (pending >= 0)
        {
            ChangeState(pending);
        }
        return true;
    }

    public void Destroy()
    {
        if (_current != null)
        {
            _current.End(_owner);
            _current = null;
        }

        foreach (FSMState<T> state in _states.Values)
        {
            ViDeleter.Destroy(state as ViDeletableInterface);
        }
        _states.Clear();
    }
}
