/*
 * Describes what an effect is applied to: a unit, a fixed point or a list of points. Position
 * reads the unit's current position whenever a unit is set and the stored point otherwise. A
 * target counts as ground whenever it has no unit, even when it has a list.
 */
using System.Collections.Generic;

public struct ApplyTarget
{
    ViInt3 _pos;
    GameUnit _entity;
    List<ViInt3> _posList;

    public void Clear()
    {
        _entity = null;
        _posList = null;
    }

    public void Init(GameUnit entity)
    {
        _entity = entity;
    }

    public void Init(ViInt3 pos)
    {
        _entity = null;
        _pos = pos;
        _posList = null;
    }

    public void Init(List<ViInt3> posList)
    {
        _entity = null;
        _posList = posList;
    }

    public void Init(ApplyTarget target)
    {
        _pos = target.Position;
        _entity = target.Entity;
    }

    public bool IsEmpty()
    {
        // A point target set to ViInt3.zero, with no unit and no list, also counts as empty.
        return _pos == ViInt3.zero && _entity == null && _posList == null;
    }

    public bool IsMatchGround()
    {
        return _entity == null;
    }

    public List<ViInt3> PosList
    {
        get 
        {
            return _posList;
        }
    }

    public ViInt3 Position
    {
        get
        {
            if (_entity == null)
            {
                return _pos;
            }
            else
            {
                return _entity.Position;
            }
        }
    }

    public GameUnit Entity
    {
        get
        {
            return _entity;
        }
    }

}
