/*
 * Per-unit blackboard shared by the AI nodes and the agent: unit references, HP and MP ratios,
 * targets, move positions, the area snapshot and the damage record. patrolRoute is fetched from
 * AISystem on every read using the unit's faction and pathIndex, so changing pathIndex switches
 * routes at once.
 */
using System.Collections.Generic;

/// <summary>
/// AI数据
/// </summary>
public class AIData
{
    public int ID;
    public ViFactor HPPercent;
    public ViFactor MPPercent;
    public int SelfScore;

    public int pathIndex;
    public bool MoveAttack;
    public List<ViInt3> patrolRoute {
        get {
            return AISystem.Instance.aiPath.GetPath(entity.Faction, pathIndex);
        }
    }

    public AIStateMode state;
    public GameUnit entity;
    public GameUnit autoTarget;
    public GameUnit anemiaHero;
    public List<GameUnit> PathlBuilding = new List<GameUnit>();
    public ViInt3 TargetPosition = new ViInt3();//下一个移动位置

    public ViInt3 RandomPosition;//随机一定范围内的位置
    public ViInt3 AttackRandomPosition;//离进攻目标比较近的位置，用于移动攻击
    public AIAreaInfomation AreaInfo = new AIAreaInfomation();
    public AIDmged Dmged = new AIDmged();

    /// <summary>
    /// Clears only SelfScore; other fields keep their values.
    /// </summary>
    public void Rest()
    {
        SelfScore = 0;
    }

    public void Destory()
    {
        // After this patrolRoute reads entity.Faction and throws, so route helpers must not run on
        // a destroyed AIData.
        entity = null;
        Dmged.Destory();
        AreaInfo.Destroy();
        PathlBuilding.Clear();
    }
}
