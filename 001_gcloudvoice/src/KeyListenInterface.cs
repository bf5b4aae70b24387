/*
 * Base for key listeners: a subclass's Update polls one input and calls OnDown, which runs every
 * registered handler in registration order. Register keeps duplicates, and Active is a flag that
 * InputManager and some subclasses check before polling.
 */
using System.Collections.Generic;
using UnityEngine;

///////////////////////////////////////////////////////////////////////
// key listener interface
public abstract class KeyListenInterface
{
    public abstract void Update(float deltaTime);

    private bool _active = true;
    public bool Active { get { return _active; } set { _active = value; } }

    List<HandleInterface> _keyDownHandleList = new List<HandleInterface>();

    public void Register(HandleInterface handle)
    {
        _keyDownHandleList.Add(handle);
    }

    public void OnDown()
    {
        for (int index = 0; index < _keyDownHandleList.Count; ++index)
        {
            _keyDownHandleList[index].OnHandle();
        }
    }
}
