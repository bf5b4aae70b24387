/// <summary>
/// One state of an FSMMachine: State is its id, Start/End run on entering and leaving it.
/// </summary>
public interface FSMState<T>
{
    int State { get; }

    void Start(T entity);

    void End(T entity);

    /// <summary>
    /// Asked on the current state before the machine leaves it for state.
    /// </summary>
    bool CanTransition(T entity, FSMState<T> state);

    /// <summary>
    /// Called on the new state once it has started.
    /// </summary>
    void TransitionCompleted(T entity, FSMState<T> oldState);
}
