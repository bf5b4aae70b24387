/*
 * Collects spawn definitions with Add, then Create turns each into an NPCBirthControllor that
 * builds its first wave. Callers poll IsLoaded until every controller's entities have loaded, then
 * start all controllers with Active. Calling Create twice builds a second set of controllers from
 * the same definitions. Destroy tears down each controller and empties both lists.
 */
using System.Collections.Generic;

public class NPCBirthControllorManager : ViDeletableInterface
{
    private List<NPCBirthControllorStruct> _infoList = new List<NPCBirthControllorStruct>();

    private List<NPCBirthControllor> _controllors = new List<NPCBirthControllor>();

    public NPCBirthControllorManager()
    {
    }

    public void Destroy()
    {
        this._infoList.Clear();

        foreach (NPCBirthControllor var in this._controllors)
        {
            var.Destroy();
        }
        this._controllors.Clear();
    }

    public bool IsLoaded()
    {
        for (int i = 0; i < _controllors.Count; i++)
        {
            if (!_controllors[i].IsLoaded())
            {
                return false;
            }
        }
        return true;
    }

    public void Create()
    {
        for (int i = 0; i < _infoList.Count; i++)
        {
            NPCBirthControllorStruct info = _infoList[i];
            NPCBirthControllor controllor = new NPCBirthControllor(info);
            controllor.Create();
            this._controllors.Add(controllor);
        }
    }

    public void Add(NPCBirthControllorStruct info)
    {
        this._infoList.Add(info);
    }

    public void Active()
    {
        for (int i = 0; i < this._controllors.Count; i++)
        {
            this._controllors[i].OnActive();
        }
    }
}
