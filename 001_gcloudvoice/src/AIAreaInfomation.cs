/*
 * Holds one unit's snapshot of its surroundings for AI decisions: counts of enemy and friendly
 * soldiers, heroes and buildings, one friendly and one enemy building, the nearest enemy, two
 * total scores, per-category unit lists and a list of area auras. Rest returns every field to
 * zero, null or empty so the same instance can be refilled on the next scan instead of being
 * reallocated.
 */
using System.Collections.Generic;


public class AIAreaInfomation : ViDeletableInterface
{
    public int sodierEnemyCount;
    public int heroEnemyCount;
    public int buildingEnemyCount;
    public int frontFriendCount;
    public int sodiersFriendCount;
    public int herofriendCount;
    public int bulidingFriendCount;
    public int allEnemyCount;
    public int allFriendCount;

    public int FriendSoldierCountInEnemyBuilding;
    public int FriendHeroCountInEnemyBuilding;

    public GameUnit friendBuilding;
    public GameUnit enemyBuilding;
    public GameUnit nearestEnemy;

    public float selfTotalScore;
    public float enemyTotalScore;

    /// <summary>
    /// Soldier lists are built with 100 and hero lists with 20 as their constructor argument.
    /// </summary>
    public ViEntityList EnemySoldierList = new ViEntityList(100);
    public ViEntityList EnemyHeroList = new ViEntityList(20);
    public ViEntityList FriendSoldierList = new ViEntityList(100);
    public ViEntityList FriendHeroList = new ViEntityList(20);

    public List<AreaAura> AreaAuraList = new List<AreaAura>();

    public void Rest()
    {
        sodierEnemyCount = 0;
        heroEnemyCount = 0;
        buildingEnemyCount = 0;
        frontFriendCount = 0;
        sodiersFriendCount = 0;
        herofriendCount = 0;
        bulidingFriendCount = 0;
        allEnemyCount = 0;
        allFriendCount = 0;
        FriendSoldierCountInEnemyBuilding = 0;
        FriendHeroCountInEnemyBuilding = 0;
        selfTotalScore = 0;
        enemyTotalScore = 0;
        friendBuilding = null;
        enemyBuilding = null;
        nearestEnemy = null;

        EnemyHeroList.Clear();
        FriendHeroList.Clear();
        EnemySoldierList.Clear();
        FriendSoldierList.Clear();
        AreaAuraList.Clear();
    }

    /// <summary>
    /// Unlike Rest, leaves the counts, scores and unit references as they are; only the five lists
    /// are emptied.
    /// </summary>
    public void Destroy()
    {
        EnemyHeroList.Clear();
        FriendHeroList.Clear();
        EnemySoldierList.Clear();
        FriendSoldierList.Clear();
        AreaAuraList.Clear();
    }
};
