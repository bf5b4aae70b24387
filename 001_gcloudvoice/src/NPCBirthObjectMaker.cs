/*
 * Pools spawned entity controllers by entity ID. DeAlloc deactivates and hides a controller and
 * appends its AttachNode to the list for that ID, creating the list on first use. Alloc detaches
 * and returns the head of the list for an ID, or null when none are pooled.
 */
using System.Collections.Generic;

public class NPCBirthObjectMaker
{
    public NPCBirthObjectMaker()
	{
	}

    static private Dictionary<int, ViRefList2<EntityControllor>> _entityDict = new Dictionary<int, ViRefList2<EntityControllor>>();

    /// <summary>
    /// Controllers are reused in pool order: DeAlloc appends with PushBack, and Alloc takes the
    /// head.
    /// </summary>
    static public EntityControllor Alloc(int ID)
    {
        if (_entityDict.ContainsKey(ID))
        {
            ViRefList2<EntityControllor> list = _entityDict[ID];
            if (!list.IsEmpty())
            {
                ViRefNode2<EntityControllor> node = list.GetHead();
                node.Detach();
                return node.Data;
            }
        }
        return null;
    }

    static public void DeAlloc(EntityControllor entityControllor)
    {
        entityControllor.SetActive(false);
        entityControllor.SetVisible(false);

        // The key is the entity info ID, matching the entityStruct.ID that NPCBirthNode passes to
        // Alloc.
        int ID = entityControllor.LogicEntity.Info.ID;
        if (_entityDict.ContainsKey(ID))
        {
            _entityDict[ID].PushBack(entityControllor.AttachNode);
        }
        else
        {
            ViRefList2<EntityControllor> tempList = new ViRefList2<EntityControllor>();
            tempList.Push(entityControllor.AttachNode);
            _entityDict[ID] = tempList;
        }
    }

    /// <summary>
    /// Calls Destroy on every pooled controller of every ID.
    /// </summary>
    static public void Destroy()
    {
        foreach (KeyValuePair<int, ViRefList2<EntityControllor>> var in _entityDict)
        {
            ViRefList2<EntityControllor> list = var.Value;
            list.BeginIterator();
            while (!list.IsEnd())
            {
                EntityControllor entityControllor = list.CurrentNode.Data;
                list.Next();
                entityControllor.Destroy();
            }
        }
    }
}
