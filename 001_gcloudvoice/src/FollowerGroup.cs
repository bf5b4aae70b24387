/// <summary>
/// Keeps a unit's followers in two lists, FOLLOWER and FREE. Every network move, stop, attack and
/// spell command from the owner is forwarded only to the units in the FOLLOWER list. Units in the
/// FREE list are stored and can be removed, but they never receive commands. Destroy empties both
/// lists.
/// </summary>
public class FollowerGroup : ViDeletableInterface
{
    private ViRefList2<GameUnit> _followerList = new ViRefList2<GameUnit>();
    private ViRefList2<GameUnit> _freeList = new ViRefList2<GameUnit>();

    public FollowerGroup()
    {
    }

    public void Destroy()
    {
        this._followerList.Clear();
        this._freeList.Clear();
    }

    /// <summary>
    /// Each call makes a new node, so adding the same unit twice puts it in a list twice. A type
    /// other than FOLLOWER or FREE leaves the node unlinked, and the unit is not stored.
    /// </summary>
    public void AddFollower(GameUnit follower, FollowerType type)
    {
        ViRefNode2<GameUnit> node = new ViRefNode2<GameUnit>();

        switch (type)
        {
            case FollowerType.FOLLOWER:
                node.Data = follower;
                this._followerList.PushBack(node);
                break;
            case FollowerType.FREE:
                node.Data = follower;
                this._freeList.PushBack(node);
                break;
        }
    }

    /// <summary>
    /// Removes only the first matching node, checking the FOLLOWER list before the FREE list. A
    /// unit found in neither list is ignored.
    /// </summary>
    public void DelFollower(GameUnit follower)
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();

            if (node.Data == follower)
            {
                node.Detach();

                return;
            }
        }

        this._freeList.BeginIterator();
        while (!this._freeList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._freeList.CurrentNode;
            this._freeList.Next();

            if (node.Data == follower)
            {
                node.Detach();
                return;
            }
        }
    }

    /// <summary>
    /// Each forwarder moves the cursor on before calling the unit and passes the owner's arguments
    /// unchanged. Every follower gets the same direction, route, skill index or target point.
    /// </summary>
    public void Move(int dir)
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();

            node.Data.OnMove_NetWork(dir);
        }
    }

    /// <summary>
    /// The same route list object is handed to every follower.
    /// </summary>
    public void Move(System.Collections.Generic.List<ViInt3> route)
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();

            node.Data.OnMovePos_NetWork(route);
        }
    }

    public void Stop()
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();

            node.Data.OnStop_NetWork();
        }
    }

    public void Attack(short index)
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();

            node.Data.OnAttack_NetWork(index);
        }
    }

    public void OnSpell(short index)
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();
            node.Data.OnSpell_NetWork(index);
        }
    }

    public void OnSpell(short index, int dir)
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();
            node.Data.OnSpell_NetWork(index, dir);
        }
    }

    public void OnSpell(short index, int x, int z)
    {
        this._followerList.BeginIterator();
        while (!this._followerList.IsEnd())
        {
            ViRefNode2<GameUnit> node = this._followerList.CurrentNode;
            this._followerList.Next();
            node.Data.OnSpell_NetWork(index, x, z);
        }
    }
}
