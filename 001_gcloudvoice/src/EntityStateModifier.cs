/// <summary>
/// Holds one state mask that this object has put on a unit, with zero meaning none. Start adds the
/// new mask before removing the old one, and returns false at once if asked for the state it
/// already holds. Start and End return true only if the unit's GetState value changed.
/// </summary>
public class EntityStateModifier
{
    private int _state;

    public EntityStateModifier()
    {
    }

    public int Value { get { return _state; } }

    public bool Start(GameUnit entity, int state)
    {
        if (_state == state)
        {
            return false;
        }

        int oldState = entity.GetState();
        int tempState = _state;

        _state = state;
        if (_state != 0)
        {
            entity.AddStateMask(_state);
        }

        if (tempState != 0)
        {
            entity.DelStateMask(tempState);
        }

        return oldState != entity.GetState();
    }

    public bool End(GameUnit entity)
    {
        if (_state == 0)
        {
            return false;
        }

        int oldState = entity.GetState();
        entity.DelStateMask(_state);

        _state = 0;

        return oldState != entity.GetState();
    }
}
