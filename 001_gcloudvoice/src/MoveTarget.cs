/*
 * Holds where a move should go: either a list of points whose first entry is the current target,
 * or a facing direction read through a provider. Each Init overload fills one form. The direction
 * form empties the point list, so Empty is then true.
 */
using System.Collections.Generic;

public class MoveTarget
{
    List<ViInt3> _posList = new List<ViInt3>();
    ViSimpleProvider<int> _dirProvider = new ViSimpleProvider<int>();

    public MoveTarget()
    {

    }

    public void Clear()
    {
        // After Clear, the target holds a new empty position list and a new direction provider,
        // so any Init overload can be used again.
        _posList = new List<ViInt3>();
        _dirProvider = new ViSimpleProvider<int>();
    }

    public void Init(ViInt3 pos)
    {
        // Appends, so repeated calls without Clear queue several points and Position stays the
        // first one.
        _posList.Add(pos);
    }

    public void Init(List<ViInt3> posList)
    {
        // Keeps the caller's list by reference, so later changes to that list show here. A null
        // list makes Empty true.
        _posList = posList;
    }

    public void Init(int dir)
    {
        _dirProvider.SetValue(dir);
        if (_posList != null)
        {
            _posList.Clear();
        }
    }

    public int Yaw
    {
        get
        {
            return _dirProvider.Value;
        }
    }

    public ViProvider<int> DirProvider
    {
        get
        {
            return _dirProvider;
        }
    }

    public bool Empty
    {
        get
        {
            return _posList == null || _posList.Count == 0;
        }
    }

    public ViInt3 Position
    {
        get
        {
            // Throws when the list is empty or null; check Empty first.
            return _posList[0];
        }
    }

    public List<ViInt3> PosList
    {
        get
        {
            return _posList;
        }
    }
}
