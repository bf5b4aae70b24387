/*
 * Default roaming behaviour with weight 2000 that always reports itself eligible. Starting it
 * schedules the first step after Int32_AI_Patrol_StartTime and calls initDetector on the
 * controller. OnEnd stops movement, detaches the timer and calls endDetector. Each step first
 * checks whether the hero is near its sprint building. If so, it resets the lane to the hero
 * waypoint index and waits in 1000 ms steps while GetHPPer1000 is below 900. Otherwise Move picks
 * a lane if needed and a destination from FindToPos or the enemy base. Its travel time, clamped
 * between 500 and Int32_AI_Patrol_MaxTickTime, sets the next step.
 */
using System.Collections.Generic;


public class HeroAIAction_Patrol : HeroAIActionBase
{
    public static ViConstValue<int> Int32_AI_Patrol_MaxTickTime = new ViConstValue<int>("Int32_AI_Patrol_MaxTickTime", 20000);
    public static ViConstValue<int> Int32_AI_Patrol_StartTime = new ViConstValue<int>("Int32_AI_Patrol_StartTime", 500);

    private ViTimeNode1 _tickTimeNode = new ViTimeNode1();
    private GameUnit _nearBuilding = null;

    protected override void OnInitialize()
    {
        weight = 2000;
        mask = (int)BrainMaskConst.IDLE;
    }

    public override void OnReset()
    {
        base.OnReset();
    }


    public override bool Reset(int iWeight)
    {
        return true;
    }
    public override void OnStart()
    {
        base.OnStart();
        heroAIController.SetTime(_tickTimeNode, Int32_AI_Patrol_StartTime, OnNextStep);

        heroAIController.initDetector();
    }
    public bool inSprintRange()
    {
        if (heroAIController.mySprintBuilding == null)
        {
            return false;
        }
        long dist = ViMath2D.Length2(self.Position, heroAIController.mySprintBuilding.Position);
        // This is a squared distance, so 25000000 means within 5000 units of the sprint building.
        if (dist < 25000000L)
        {
            return true;
        }
        return false;
    }

    public void OnNextStep(ViTimeNodeInterface node)
    {
        if (inSprintRange())
        {
            // Resetting the lane makes the next Move choose one again through GetGoToWay.
            heroAIController.CurrentWay = (int)RobotManage.WayPointIndex.hero;
            //如果到了自己的圣塔
            if (Spell_Static_func.GetHPPer1000(self) < 900)
            {
                heroAIController.SetTime(_tickTimeNode, 1000, OnNextStep);
                return;
            }
        }

        int time = Move();
        // For example, an estimate of 300 becomes 500, and the 10000 from a non-positive speed
        // passes unchanged under the default maximum of 20000.
        time = ViMathDefine.Clamp(time, 500, Int32_AI_Patrol_MaxTickTime);
        heroAIController.SetTime(_tickTimeNode, time, OnNextStep);
    }

    public int Move()
    {
        // When CurrentWay holds the hero waypoint index, a lane is chosen through GetGoToWay
        // before the soldier search filters by CurrentWay.
        if (heroAIController.CurrentWay == (int)RobotManage.WayPointIndex.hero)
        {
            heroAIController.CurrentWay = SpaceControllor.CurrentSpace.RobotManager.MapData.GetGoToWay(self);
        }

        int speed = self.Property.MoveSpeed;
        // With a non-positive speed the hero does not move, and the step waits 10000 before the
        // caller's clamp.
        if (speed <= 0)
        {
            return 10000;
        }

        ViInt3 kToPos = new ViInt3(0, 0, 0);
        if (FindToPos(ref kToPos))
        {
            return MoveToPos(kToPos, speed);
        }
        if (heroAIController.enemyBaseBuilding != null)
        {
            kToPos = heroAIController.enemyBaseBuilding.Position;
            return MoveToPos(kToPos, speed);
        }

        // With no destination and no enemy base known, the step simply waits 1000.
        return 1000;
    }

    public bool FindToPos(ref ViInt3 kToPos)
    {
        // Because FindNearSoldier runs first, the enemy hero and building searches are reached
        // only when no matching soldier is found on the current lane.
        if (FindNearSoldier(ref kToPos))
        {
            return true;
        }
        if (FindNearEnemyHero(ref kToPos)
              ||FindNearSoldier(ref kToPos)
              || FindNearBuilding(ref kToPos))
        {
            return true;
        }
        return false;
    }
    public bool FindNearEnemyHero(ref ViInt3 kToPos)
    {
        if (heroAIController.myBaseBuilding == null
            || heroAIController.enemyBaseBuilding == null)
        {
            return false;
        }

        bool isFind = false;
        long nearestDist = ViConstValueDefine.MAX_INT64;
        ViInt3 resultPos = new ViInt3(0, 0, 0);

        ViInt3 myBuildingPos = heroAIController.myBaseBuilding.Position;
        ViInt3 enemyBuildingPos = heroAIController.enemyBaseBuilding.Position;

        foreach (KeyValuePair<int, EntityControllor> entity in EntityManage.Instance.Heros)
        {
            if (entity.Value == null)
            {
                continue;
            }
            GameUnit unit = entity.Value.LogicEntity;
            if (self.IsFriend(unit))
            {
                continue;
            }
            if (unit.IsDead())
            {
                continue;
            }
            // Only enemies at least as close to our base as to the enemy base qualify, and the one
            // nearest our base wins; for example, squared distances of 400 to ours and 900 to
            // theirs keep the hero, while 900 and 400 skip it.
            long dist = ViMath2D.Length2(myBuildingPos, unit.Position);
            if (ViMath2D.Length2(enemyBuildingPos, unit.Position) < dist)
            {
                continue;
            }

            if (dist < nearestDist)
            {
                isFind = true;
                nearestDist = dist;
                resultPos = unit.Position;
            }
        }

        if (isFind)
        {
            kToPos = resultPos;
            return true;
        }
        return false;
    }
    //找小兵
    public bool FindNearSoldier(ref ViInt3 kToPos)
    {
        bool isFind = false;
        long nearestDist = ViConstValueDefine.MAX_INT64;
        ViInt3 resultPos = new ViInt3(0, 0, 0);

        ViInt3 selfPos = self.Position;
        int iCurWay = heroAIController.CurrentWay;
        foreach (KeyValuePair<int, EntityControllor> entity in EntityManage.Instance.Soldiers)
        {
            if (entity.Value == null)
            {
                continue;
            }
            GameUnit unit = entity.Value.LogicEntity;
            // Only soldiers that are not IsEnemy are followed, and they must be on the current
            // lane; the nearest to this hero is chosen.
            if (self.IsEnemy(unit))
            {
                continue;
            }
            if (unit.IsDead())
            {
                continue;
            }
            if (heroAIController.robotManager.MapData.GetWay(unit) != iCurWay)
            {
                continue;
            }
            long dist = ViMath2D.Length2(selfPos, unit.Position);

            if (dist < nearestDist)
            {
                isFind = true;
                nearestDist = dist;
                resultPos = unit.Position;
            }
        }

        if (isFind)
        {
            kToPos = resultPos;
            return true;
        }
        return false;
    }
    public bool FindNearBuilding(ref ViInt3 kToPos)
    {
        if (_nearBuilding != null && !_nearBuilding.IsDead())
        {
            kToPos = _nearBuilding.Position;
            return true;
        }
        if (heroAIController.myBaseBuilding == null
            || heroAIController.enemyBaseBuilding == null)
        {
            return false;
        }

        bool isFind = false;
        long nearestDist = ViConstValueDefine.MAX_INT64;
        ViInt3 resultPos = new ViInt3(0, 0, 0);
        List<EntityControllor> buildings = EntityManage.Instance.Buildings;

        ViInt3 myBuildingPos = heroAIController.myBaseBuilding.Position;
        for (int i = 0; i < buildings.Count; ++i)
        {
            GameUnit unit = buildings[i].LogicEntity;
            if (self.IsFriend(unit))
            {
                continue;
            }
            if (unit.IsDead())
            {
                continue;
            }
            // Distance is measured from our base, so the enemy building closest to our base is
            // chosen, not the one nearest the hero.
            long dist = ViMath2D.Length2(myBuildingPos, unit.Position);

            if (dist < nearestDist)
            {
                isFind = true;
                nearestDist = dist;
                resultPos = unit.Position;
            }
        }
        if (isFind)
        {
            kToPos = resultPos;
            return true;
        }
        return false;
    }

    public override void OnEnd()
    {
        // Movement is stopped and the pending step is cancelled before the detection started in
        // OnStart is ended.
        heroAIController.StopMove();
        _tickTimeNode.Detach();

        heroAIController.endDetector();
        base.OnEnd();
    }


}
