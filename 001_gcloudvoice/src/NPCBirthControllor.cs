/*
 * Spawns NPCs in waves. Each NPCBirthNode builds its entities in Create. OnActive then switches
 * them on one at a time, one per 500-unit delay tick, node by node in list order. It also arms a
 * 30000-unit timer that creates the next wave and starts activation again. When every node is used
 * up, Clear resets the index and empties each node's entity list for the next Create.
 */
using System;
using System.Collections.Generic;

public class NPCBirthControllor : ViDeletableInterface
{
    private int _index;

    private ViTimeNode1 _spanTimeNode = new ViTimeNode1();
    private ViTimeNode1 _delayTimeNode = new ViTimeNode1();

    private List<NPCBirthNode> _npcBirthList = new List<NPCBirthNode>();

    public NPCBirthControllor(NPCBirthControllorStruct info)
    {
        // Reading stops at the first entry with Count 0, so later entries are ignored even if
        // their counts are non-zero.
        for (int i = 0; i < info.NPCBirthList.Length; i++)
        {
            int count = info.NPCBirthList[i].Count;
            if (count == 0) break;

            NPCBirthNode node = new NPCBirthNode(info.NPCBirthList[i], this);
            this._npcBirthList.Add(node);
        }
    }

    public void Destroy()
    {
        this._spanTimeNode.Detach();
        this._spanTimeNode = null;
        _delayTimeNode.Detach();
        _delayTimeNode = null;

        for (int i = 0; i < _npcBirthList.Count; i++)
        {
            this._npcBirthList[i].Destroy();
        }
    }

    public void Clear()
    {
        this._index = 0;
        for (int i = 0; i < _npcBirthList.Count; i++)
        {
            this._npcBirthList[i].Clear();
        }
    }

    public void Create()
    {
        for (int i = 0; i < _npcBirthList.Count; i++)
        {
            this._npcBirthList[i].Create();
        }
    }

    /// <summary>
    /// Creates a fresh wave and restarts both activation and the 30000 timer, so the cycle repeats
    /// until Destroy detaches the timers.
    /// </summary>
    private void OnCreate(ViTimeNodeInterface node)
    {
        this.Create();
        this.OnActive();
    }

    /// <summary>
    /// Example: nodes with 3 and 2 entities give five activations over seven ticks. Each extra tick
    /// only moves on to the next node, and the last one ends in Clear.
    /// </summary>
    private void OnDelay(ViTimeNodeInterface node)
    {
        if (_npcBirthList[_index].NotEmpty())
        {
            _npcBirthList[_index].Active();

            OnDelay();
        }
        else
        {
            _index++;
            Active();
        }
    }

    //创建间隔
    public void OnCreate()
    {
        LogicTimer.Instance.SetTime(this._spanTimeNode, 30000, OnCreate);
    }

    //激活间隔
    public void OnDelay()
    {
        LogicTimer.Instance.SetTime(this._delayTimeNode, 500, OnDelay);
    }

    /// <summary>
    /// Returns true only when every node has counted as many loaded entities as it holds.
    /// </summary>
    public bool IsLoaded()
    {
        for (int i = 0; i < _npcBirthList.Count; i++)
        {
            if (!_npcBirthList[i].IsLoaded())
            {
                return false;
            }
        }

        return true;
    }

    public void Active()
    {
        if (_index < _npcBirthList.Count)
        {
            this.OnDelay();
        }
        else
        {
            this.Clear();
        }
    }

    public void OnActive()
    {
        this.Active();
        this.OnCreate();
    }
}
