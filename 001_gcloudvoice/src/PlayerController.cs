/*
 * Singleton that gives access to the local player's EntityControllor, which Init sets and Destroy
 * clears, plus a skill cache that lives as long as the singleton.
 */
using UnityEngine;

public class PlayerController  
{
    private static PlayerController _instance = new PlayerController();
    public static PlayerController Instance { get { return _instance; } }

    private EntityControllor _entityControllor;
    private SkillCacheContain _cacheContain = new SkillCacheContain();

    /// <summary>
    /// Player and VisualPosition need Init to have run first; only Faction returns 0 when no
    /// controller is set.
    /// </summary>
    public GameUnit Player
    {
        get { return _entityControllor.LogicEntity; }
    }

    public ViVector3 VisualPosition
    {
        get { return (ViVector3)_entityControllor.VisualPosProvider.Value;  }
    }

    public EntityControllor EntityControllor
    {
        get { return _entityControllor; }
    }

    public SkillCacheContain CacheContain
    {
        get { return _cacheContain; }
    }

    public int Faction
    {
        get
        {
            if (_entityControllor == null) return 0;

            return _entityControllor.LogicEntity.Faction;
        }
    }

    public  void Init(EntityControllor entityControllor)
    {
        _entityControllor = entityControllor;
    }

    public  void Destroy()
    {
        _entityControllor = null;
    }
}
