/*
 * Keeps a list of integer types that can be added, removed and queried; duplicates are kept, and
 * each Del call removes one occurrence.
 */
using System;
using System.Collections.Generic;

public class ImmunityProperty
{ 
    private List<int> _list = new List<int>();
    public ImmunityProperty()
    { 
    }

    public void Clear()
    { 
        _list.Clear();
    }
    public void Add(int type)
    { 
        _list.Add(type);
    }

    public void Del(int type)
    { 
        _list.Remove(type);
    }

    public bool Contains(int type)
    { 
        return _list.Contains(type);
    }
}
