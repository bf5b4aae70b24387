using System.Collections.Generic;

/// <summary>
/// Base of the space expresses (effects and projectiles living in the space). An express is updated
/// while it is attached to the visual or the logic list; the space runs both lists every frame.
/// </summary>
public abstract class ExpressInterface
{
    private static List<ExpressInterface> _visualList = new List<ExpressInterface>();
    private static List<ExpressInterface> _logicList = new List<ExpressInterface>();
    private static List<ExpressInterface> _updateList = new List<ExpressInterface>();

    private List<ExpressInterface> _attachList;

    public static void OnVisualUpdate(int deltaTime)
    {
        _Update(_visualList, deltaTime);
    }

    public static void OnLogicUpdate(int deltaTime)
    {
        _Update(_logicList, deltaTime);
    }

    /// <summary>
    /// Runs a copy of the list; an express detached by an earlier one in the same pass is skipped.
    /// </summary>
    private static void _Update(List<ExpressInterface> list, int deltaTime)
    {
        _updateList.Clear();
        _updateList.AddRange(list);
        for (int i = 0; i < _updateList.Count; ++i)
        {
            ExpressInterface express = _updateList[i];
            if (express._attachList == list)
            {
                express.Update(deltaTime);
            }
        }
        _updateList.Clear();
    }

    /// <summary>
    /// Destroys every express still attached, when the space is torn down.
    /// </summary>
    public static void ClearAllExpress()
    {
        List<ExpressInterface> all = new List<ExpressInterface>(_visualList);
        all.AddRange(_logicList);
        foreach (ExpressInterface express in all)
        {
            express.Destroy();
            express.DetachUpdate();
        }
    }

    public void AttachVisual()
    {
        _Attach(_visualList);
    }

    public void AttachLogic()
    {
        _Attach(_logicList);
    }

    private void _Attach(List<ExpressInterface> list)
    {
        if (_attachList == list)
        {
            return;
        }
        DetachUpdate();
        list.Add(this);
        _attachList = list;
    }

    public void DetachUpdate()
    {
        if (_attachList != null)
        {
            _attachList.Remove(this);
            _attachList = null;
        }
    }

    public virtual void Update(int deltaTime)
    {
    }

    public virtual void End()
    {
        DetachUpdate();
    }

    public virtual void Destroy()
    {
        DetachUpdate();
    }

    public virtual void SetActive(bool visible)
    {
    }

    public virtual void SetLevel(int level)
    {
    }

    public virtual void ImmediateDel()
    {
    }
}
