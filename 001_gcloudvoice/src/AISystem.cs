/*
 * Singleton coordinator for unit AI. It owns ten AIFaction containers keyed 0 to 9, the faction
 * path data in aiPath and the soldier snapshot in aiSituation. Controllers enter through CreateAI,
 * CreateAIAutoPath or CreateEntity and are looked up by faction and entity ID. Start builds paths
 * for the current space, arms a LogicTimer node whose OnUpdate rebuilds aiSituation and re-arms
 * itself, then starts the registered controllers. Destroy detaches that node before tearing the
 * rest down.
 */
using System.Collections.Generic;

public class AISystem : ViDeletableInterface
{
    /// <summary>
    /// Faction numbers must lie in 0 to FactionMaxCount-1, because AIs[faction] throws
    /// KeyNotFoundException for any other key.
    /// </summary>
    private static readonly int FactionMaxCount = 10;

    public AIPath aiPath = new AIPath();

    public AISituation aiSituation = new AISituation();

    public List<List<GameUnit>> Buildings = new List<List<GameUnit>>();

    public Dictionary<int, AIFaction> AIs = new Dictionary<int, AIFaction>();

    private ViTimeNode1 _timeNode = new ViTimeNode1();

    private static AISystem _instance = new AISystem();

    private int _index;

    public static AISystem Instance
    {
        get
        {
            return AISystem._instance;
        }
    }

    public AISystem()
    {
        for (int i = 0; i < AISystem.FactionMaxCount; i++)
        {
            this.AIs.Add(i, new AIFaction());
        }
    }

    /// <summary>
    /// Registers the controller without a path and without starting it; it is started when Start
    /// runs.
    /// </summary>
    public AIControl CreateAI(GameUnit entity)
    {
        AIControl aIControl = new AIControl();
        aIControl.Init(entity);
        this.AddAI(entity.Faction, entity.ID, aIControl);
        return aIControl;
    }

    public AIControl CreateAI(GameUnit entity, int path)
    {
        AIControl aIControl = new AIControl();
        aIControl.Init(entity);
        aIControl.SetPath(path);
        this.AddAI(entity.Faction, entity.ID, aIControl);
        return aIControl;
    }

    /// <summary>
    /// AssignedPath runs before AddAI, so the new controller is not yet counted. With two paths, a
    /// faction's first three AIs get paths 0, 1 and 0.
    /// </summary>
    public AIControl CreateAIAutoPath(GameUnit entity)
    {
        AIControl aIControl = new AIControl();
        aIControl.Init(entity);
        aIControl.SetPath(this.AssignedPath(entity.Faction));
        this.AddAI(entity.Faction, entity.ID, aIControl);
        return aIControl;
    }

    /// <summary>
    /// For a repeated entity ID the first controller stays, and the newly created one passed here
    /// is not stored.
    /// </summary>
    public void AddAI(int faction, int id, AIControl ai)
    {
        this.AIs[faction].AddAI(id, ai);
    }

    public AIControl GetAI(GameUnit entity)
    {
        return this.GetAI(entity.Faction, entity.ID);
    }

    public AIControl GetAI(int faction, int id)
    {
        return this.AIs[faction].GetAI(id);
    }

    /// <summary>
    /// Paths are built before the timer is armed and before any controller starts. Controllers
    /// created after this call are not started by it.
    /// </summary>
    public void Start()
    {
        this.InitPath();
        this.AttachUpdate();
        for (int i = 0; i < AISystem.FactionMaxCount; i++)
        {
            AIFaction aIFaction;
            if (this.AIs.TryGetValue(i, out aIFaction))
            {
                foreach (AIControl current in aIFaction.AIList.Values)
                {
                    current.Start();
                }
            }
        }
    }

    public void AttachUpdate()
    {
        // Hands _timeNode and OnUpdate to LogicTimer with 300. OnUpdate calls this again after
        // each refresh, which keeps the refresh repeating.
        LogicTimer.Instance.SetTime(this._timeNode, 300, new ViTimeNode1.Callback(this.OnUpdate));
    }

    public void OnUpdate(ViTimeNodeInterface node)
    {
        this.aiSituation.Update();
        this.AttachUpdate();
    }

    public void InitPath()
    {
        // SpaceControllor.CurrentSpace must be set, because its Info.ID chooses the paths to
        // create.
        this.aiPath.CreatPath(SpaceControllor.CurrentSpace.Info.ID);
    }

    /// <summary>
    /// Destroys and removes every faction's controllers, while paths, the situation and the timer
    /// are left as they are.
    /// </summary>
    public void ClearAI()
    {
        for (int i = 0; i < AISystem.FactionMaxCount; i++)
        {
            AIFaction aIFaction;
            if (this.AIs.TryGetValue(i, out aIFaction))
            {
                aIFaction.Clear();
            }
        }
    }

    /// <summary>
    /// Spawns entity 10030 for factions 1 and 2 at fixed positions on path 1, then runs Start and
    /// the hero preloads.
    /// </summary>
    public void Create()
    {
        this.CreateEntity(10030, new ViInt3(-34000, 0, -35000), 1, 1);
        this.CreateEntity(10030, new ViInt3(36000, 0, 35000), 2, 1);
        this.Start();
        ResourcePreLoading.HeroPreLoading(10000);
        ResourcePreLoading.HeroPreLoading(10010);
        ResourcePreLoading.HeroPreLoading(10020);
        ResourcePreLoading.HeroPreLoading(10030);
    }

    /// <summary>
    /// Spreads AIs round-robin over the faction's paths by current controller count; for example, 5
    /// AIs and 3 paths give 5 % 3 = 2. The faction needs non-null path data holding at least one
    /// path, or the modulo has no divisor.
    /// </summary>
    public int AssignedPath(int faction)
    {
        return AIs[faction].AIList.Count % aiPath.GetFactionPath(faction).paths.Count;
    }

    public void CreateEntity(int entityid, int faction, int pathindex)
    {
        // Faction 1 spawns at (-34000, 0, -35000), and every other faction at (36000, 0, 35000).
        ViInt3 position = (faction != 1) ? new ViInt3(36000, 0, 35000) : new ViInt3(-34000, 0, -35000);
        this.CreateEntity(entityid, position, faction, pathindex);
    }

    public AIControl CreateEntity(int entityid, ViInt3 position, int faction, int pathindex = -1)
    {
        EntityControllor entityControllor = EntityManage.Instance.CreateEntity(0, position, 0, entityid, faction, true, null);
        // _index is a running hero slot counter, incremented once per spawned hero; it passes over the
        // slots the space's own heroes hold.
        while (EntityManage.Instance.GetHero(_index) != null)
        {
            _index++;
        }
        // Takes the free slot the loop found. The later _index++ moves past it, so the next spawn
        // searches from the following slot.
        EntityManage.Instance.AddHero(_index, entityControllor);
        AIControl aIControl = new AIControl();
        aIControl.Init(entityControllor.LogicEntity);
        // A pathindex of -1 means auto-assign; AssignedPath counts this faction before the new
        // controller is added.
        if (pathindex == -1)
        {
            pathindex = this.AssignedPath(faction);
        }
        aIControl.SetPath(pathindex);
        // Unlike the CreateAI overloads, this controller starts at once instead of waiting for
        // Start.
        aIControl.Start();
        _index++;
        // Dictionary.Add throws ArgumentException on a repeated entity ID, unlike AddAI. The
        // faction key comes from the spawned entity, not from the faction argument.
        this.AIs[entityControllor.LogicEntity.Faction].AIList.Add(entityControllor.LogicEntity.ID, aIControl);
        return aIControl;
    }

    public void Destroy()
    {
        // Detached first so that no OnUpdate runs against the paths and situation destroyed next.
        this._timeNode.Detach();
        this.aiPath.Destroy();
        this.aiSituation.Destroy();
        for (int i = 0; i < AISystem.FactionMaxCount; i++)
        {
            AIFaction aIFaction;
            if (this.AIs.TryGetValue(i, out aIFaction))
            {
                foreach (AIControl current in aIFaction.AIList.Values)
                {
                    current.Destroy();
                }
            }
        }
    }
}
