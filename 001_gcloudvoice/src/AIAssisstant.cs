/*
 * Static helpers for the AI nodes: range tests on squared planar distance, picking a waypoint on
 * the unit's patrol route when advancing or falling back, HP and MP ratios, a weighted
 * fighting-power score and collecting buildings near the route. The three route helpers share one
 * pattern: find the waypoint nearest the unit by squared distance, then step one index forward
 * (attack) or back (defense) when the unit is already at it or already past it. All of them read
 * the route through AIData.patrolRoute, which is looked up again on every access.
 */
using System;
using UnityEngine;

/// <summary>
/// AI助手
/// </summary>
public static class AIAssisstant
{
    public static long ViewMask = 6L;

    /// <summary>
    /// Detaches the unit's trace node, asks the ApplyEntity's trace helper for a point about dist
    /// away from it, turns the unit toward that point and returns it.
    /// </summary>
    public static ViInt3 GetMoveToApplyEntityPosition(GameUnit entity, GameUnit ApplyEntity)
    {
        // Both body radii are added, so the chase stops when the surfaces, not the centres, are
        // PhysicsAttackChaseStopDist apart.
        int dist = entity.Property.PhysicsAttackChaseStopDist + entity.BodyRadius + ApplyEntity.BodyRadius;
        var navigator = SpaceControllor.CurrentSpace.Navigator;
        entity.TracePosNode.Detach();
        int newPathNodeCount = 0;
        ViProvider<ViInt3> resultPos = null;
        entity.ApplyEntity.EntityTraces.GetTracePos(navigator, entity.Position, dist, entity.TracePosNode, ref newPathNodeCount, ref resultPos, EntityTraces.TracesType.Other);
        entity.EntityControllor.Rotate(resultPos.Value);
        return resultPos.Value;
    }


    public static bool CheckRange(ViInt3 casterPos, int casterBodyRadius, ViInt3 targetPos, int targetBodyRadius, int range)
    {
        // Summed into a long so that squaring it cannot overflow int; comparing squares avoids a
        // square root.
        long castRang = range + casterBodyRadius + targetBodyRadius;
        // Example: range 300, radii 50 and 50 give 400, so any squared planar distance up to
        // 160000 counts as in range.
        return castRang * castRang >= ViMath2D.Length2(casterPos, targetPos);
    }

    /// <summary>
    /// 寻找最近位置
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static ViInt3 FindNearAttackPosition(AIData data)
    {
        var path = data.patrolRoute;
        // An empty route is logged as an error and yields ViInt3.zero, which callers cannot tell
        // apart from a real waypoint at the origin.
        if (path.Count == 0)
        {
            ViDebuger.Error("AIAssisstant.FindNearAttackPosition  AI路径为空");
            return ViInt3.zero;
        }

        long minDist = Int64.MaxValue;
        int posIndex = -1;
        // Linear scan for the nearest waypoint; the strict comparison keeps the lower index when
        // two waypoints are equally near.
        for (int i = 0; i < path.Count; i++)
        {
            var pos = path[i];
            var curDist = ViMath2D.Length2(data.entity.Position, pos);
            if (minDist > curDist)
            {
                minDist = curDist;
                posIndex = i;
            }
        }

        // posIndex stays -1 only if no squared distance was below Int64.MaxValue; falling back to
        // the first waypoint keeps the later indexing in range.
        if (posIndex < 0)
        {
            posIndex = 0;
        }

        // 返回最前面的路径点
        if (posIndex < path.Count - 1)
        {
            // 如果距离很近就去下一个路径点
            if (minDist < 1000)
            {
                // 1000 is compared with the squared distance, so the unit counts as standing on
                // the waypoint when closer than about 31.6 units and moves on to the next.
                posIndex++;
            }
            else
            {
                ViInt3 posThis = data.patrolRoute[posIndex];
                ViInt3 posNext = data.patrolRoute[posIndex + 1];
                ViInt3 posActor = data.entity.PosProvider.Value;
                // Vectors from the unit to this waypoint and to the next point opposite ways when
                // the unit sits between them. Example: unit (5,0), this (0,0), next (10,0):
                // (-5,0)·(5,0) = -25 < 0, so it heads for the next one.
                int dot = ViInt3.Dot(posThis - posActor, posNext - posActor);
                if (dot < 0) //在当前的位置两侧
                {
                    posIndex++;
                }
            }
        }
        else
        {
            // Nearest waypoint is the last one, so the route end is returned without further
            // checks.
            return path[path.Count - 1];
        }

        return path[posIndex];
    }

    /// <summary>
    /// 找最近防守位置
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static ViInt3 FindNearDefensePosition(AIData data)
    {
        // Mirror of the attack search that walks backwards: empty route gives zero without
        // logging, and at index 0 there is no earlier waypoint so the nearest one is kept.
        var path = data.patrolRoute;
        if (path.Count == 0)
        {
            return ViInt3.zero;
        }

        long minDist = Int64.MaxValue;
        int posIndex = -1;
        for (int i = 0; i < path.Count; i++)
        {
            var pos = path[i];
            var curDist = ViMath2D.Length2(data.entity.Position, pos);
            if (minDist > curDist)
            {
                minDist = curDist;
                posIndex = i;
            }
        }

        if (posIndex < 0)
        {
            posIndex = 0;
        }

        if (posIndex > 0)
        {
            if (minDist < 1000)
            {
                // Within about 31.6 units of the nearest waypoint, falls back to the previous one.
                posIndex--;
            }
            else
            {
                ViInt3 posThis = data.patrolRoute[posIndex];
                ViInt3 posNext = data.patrolRoute[posIndex - 1];
                ViInt3 posActor = data.entity.PosProvider.Value;
                // Negative dot means the unit is already between this waypoint and the previous
                // one, so the previous one is returned.
                int dot = ViInt3.Dot(posThis - posActor, posNext - posActor);
                if (dot < 0)
                {
                    posIndex--;
                }
            }
        }
        return path[posIndex];
    }

    /// <summary>
    /// 找到前面的防守位置
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static ViInt3 FindFrontDefensePosition(AIData data)
    {
        // Runs the same backward search as FindNearDefensePosition, step for step.
        var path = data.patrolRoute;
        if (path.Count == 0)
        {
            return ViInt3.zero;
        }

        long minDist = Int64.MaxValue;
        int posIndex = -1;
        for (int i = 0; i < path.Count; i++)
        {
            var pos = path[i];
            var curDist = ViMath2D.Length2(data.entity.Position, pos);
            if (minDist > curDist)
            {
                minDist = curDist;
                posIndex = i;
            }
        }

        if (posIndex < 0)
        {
            posIndex = 0;
        }

        if (posIndex > 0)
        {
            if (minDist < 1000)
            {
                posIndex--;
            }
            else
            {
                ViInt3 posThis = data.patrolRoute[posIndex];
                ViInt3 posNext = data.patrolRoute[posIndex - 1];
                ViInt3 posActor = data.entity.PosProvider.Value;
                int dot = ViInt3.Dot(posThis - posActor, posNext - posActor);
                if (dot < 0)
                {
                    posIndex--;
                }
            }
        }
        return path[posIndex];
    }

    /// <summary>
    /// 血量百分比
    /// </summary>
    /// <param name="entity"></param>
    /// <returns></returns>
    public static ViFactor GetHPPercent(GameUnit entity)
    {
        return new ViFactor(entity.Property.HP, entity.Property.MaxHP);
    }

    /// <summary>
    /// 魔力百分比
    /// </summary>
    /// <param name="entity"></param>
    /// <returns></returns>
    public static ViFactor GetMPPercent(GameUnit entity)
    {
        return new ViFactor(entity.Property.MP, entity.Property.MaxMP);
    }

    /// <summary>
    /// True only when the distance is strictly below PhysicsAttackDist plus offset; e.g. attack
    /// distance 300 and offset 50 accept distances up to 349. A null target is never in range.
    /// </summary>
    public static bool InAttackRange(GameUnit target, GameUnit entity, int offset = 0)
    {
        if (target != null)
        {
            int diff = entity.GetDistance(target);
            if (diff < entity.Property.PhysicsAttackDist + offset)
                return true;
        }
        else
        {
            return false;
        }
        return false;
    }

    /// <summary>
    /// 战力
    /// </summary>
    /// <param name="entity"></param>
    /// <returns></returns>
    public static int GetFightingPowerScore(GameUnit entity)
    {
        // Sum of each stat times its AI_AFP weight; with every weight at 1 the score is simply
        // level + attacks + defenses + HP + MP.
        int score=0;
        score += entity.Property.Level * AI_AFP.Leve;
        score += entity.Property.PhysicsAttack * AI_AFP.PhysicsAttack;
        score += entity.Property.MagicAttack * AI_AFP.MagicAttack;
        score += entity.Property.PhysicsDef * AI_AFP.PhysicsDef;
        score += entity.Property.MagicDef * AI_AFP.MagicDef;
        score += entity.Property.HP * AI_AFP.HP;
        score += entity.Property.MP * AI_AFP.MP;
        return score;
    }

    /// <summary>
    /// For each waypoint adds the nearest building within 2000 of it to PathlBuilding. The list is
    /// not cleared here, so a building near several waypoints, or a second call, adds it again.
    /// </summary>
    public static void FindBuildingInPath(AIData data) {
        GameUnit building = null;
        for (int i = 0; i < data.patrolRoute.Count; i++)
        {
            var pathpos = data.patrolRoute[i];
            building = TargetSelector.GetNearestEntity(
                EntityManage.Instance.Buildings, 
                pathpos,
                2000);
            if (building != null)
            {
                data.PathlBuilding.Add(building);
            }
        }
    }
}
