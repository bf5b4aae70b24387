/*
 * Finds game units inside an area and picks one among them. A single shared instance holds a
 * FreeDetector: Init builds a round, rect or sector area through GetArea and rebuilds the detector
 * over the current space, the Set methods pass filters through to it, and GetEntities refreshes
 * the detector and appends its old then emerged entities to a caller's list. Static helpers then
 * choose one unit from such lists: nearest to a point or a reference unit, highest or lowest in a
 * property, or any unit meeting a condition. A callback can skip candidates, given each candidate
 * and the best so far.
 */
using System.Collections.Generic;

public class TargetSelector : ViDeletableInterface
{
    public static int MaxEntityCount = 100;

    /// <summary>
    /// Receives a candidate and the best unit found so far, which is null until one is chosen;
    /// returning false skips the candidate.
    /// </summary>
    public delegate bool CheckCallback(GameUnit entity1, GameUnit entity2);
    /// <summary>
    /// Condition on a single unit, used by CheckConditions.
    /// </summary>
    public delegate bool CheckCallback2(GameUnit entity1);
    /// <summary>
    /// Filter for GetEntities; returning true keeps the unit.
    /// </summary>
    public delegate bool IsMatchCallback(GameUnit target);

    private FreeDetector _detector = new FreeDetector();

    /// <summary>
    /// Shared instance behind Instance; its one detector is reused by every Init call.
    /// </summary>
    public static TargetSelector _instance = new TargetSelector();
    public static TargetSelector Instance
    {
        get { return TargetSelector._instance; }
    }

    /// <summary>
    /// Builds an area at a fixed x and z point; dir turns rect and sector areas and is not used for
    /// round ones. Any type other than ROUND, RECT or SECTOR returns null.
    /// </summary>
    public static ViAreaInterface GetArea(int type, int dir, ViInt3 pos, int minRange, int maxRange, int innerRange)
    {
        ViAreaInterface area = null;
        AreaType tp = (AreaType)type;
        switch (tp)
        {
            case AreaType.ROUND:
                {
                    // Round areas take maxRange and innerRange only; minRange is not used.
                    area = new ViRoundArea(pos.x, pos.z, maxRange, innerRange);
                    break;
                }
            case AreaType.RECT:
                {
                    // Rect areas take maxRange and minRange as their two extents, plus innerRange.
                    area = new ViRectArea(pos.x, pos.z, maxRange, minRange, innerRange);
                    area.SetAngle(dir);
                    break;
                }
            case AreaType.SECTOR:
                {
                    // Two ViFactor values are built from -minRange and +minRange over 2000, and
                    // each sector bound is 180 minus Rad2Deg of one of them, so the two bounds
                    // come from mirrored inputs.
                    ViFactor factorMin = new ViFactor(-minRange, 2000);
                    ViFactor factorMax = new ViFactor(minRange, 2000);
                    area = new ViSectorArea(pos.x, pos.z, maxRange,
                                            180 - ViMath2D.Rad2Deg(ref factorMin),
                                            180 - ViMath2D.Rad2Deg(ref factorMax), innerRange);
                    area.SetAngle(dir);
                    break;
                }
        }

        return area;
    }

    /// <summary>
    /// Same shapes as the point overload, but each area takes its centre from posProvider instead
    /// of a fixed x and z.
    /// </summary>
    public static ViAreaInterface GetArea(int type, int dir, ViProvider<ViInt3> posProvider,
                                          int minRange, int maxRange, int innerRange)
    {
        ViAreaInterface area = null;
        AreaType tp = (AreaType)type;
        switch (tp)
        {
            case AreaType.ROUND:
                {
                    area = new ViRoundArea(posProvider, maxRange, innerRange);
                    break;
                }
            case AreaType.RECT:
                {
                    area = new ViRectArea(posProvider, maxRange, minRange, innerRange);
                    area.SetAngle(dir);
                    break;
                }
            case AreaType.SECTOR:
                {
                    ViFactor factorMin = new ViFactor(-minRange, 2000);
                    ViFactor factorMax = new ViFactor(minRange, 2000);
                    area = new ViSectorArea(posProvider, maxRange,
                                            180 - ViMath2D.Rad2Deg(ref factorMin),
                                            180 - ViMath2D.Rad2Deg(ref factorMax), innerRange);
                    area.SetAngle(dir);
                    break;
                }
        }

        return area;
    }

    /// <summary>
    /// Wraps the fixed pos in a simple provider and uses the provider overload of GetArea.
    /// </summary>
    public void Init(int type, int dir, ViInt3 pos, int minRange, int maxRange, int innerRange = 0)
    {
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        ViProvider<ViInt3> posProvider = new ViSimpleProvider<ViInt3>(pos);
        ViAreaInterface area = GetArea(type, dir, posProvider, minRange, maxRange, innerRange);

        // The old detector is destroyed before being initialised on the new area, so each Init
        // replaces whatever area was set before.
        _detector.Destroy();
        _detector.Init(space, area);
    }

    public void Init(int type, int dir, ViProvider<ViInt3> posProvider, int minRange, int maxRange, int innerRange)
    {
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        ViAreaInterface area = GetArea(type, dir, posProvider, minRange, maxRange, innerRange);

        _detector.Destroy();
        _detector.Init(space, area);
    }

    public void Init(int type, int dir, ViProvider<ViInt3> posProvider,
                     int minRange, int maxRange, int innerRange, int targetMask, int ignoreMask)
    {
        ViSpace space = SpaceControllor.CurrentSpace.GameSpace;
        ViAreaInterface area = GetArea(type, dir, posProvider, minRange, maxRange, innerRange);

        _detector.Destroy();
        _detector.Init(space, area);
        // After the detector is rebuilt, the entity mask is set from the relation for targetMask
        // and then from the nature mask for ignoreMask, in that order.
        SetEntityMask(SpellSelectRalation.GetRoundRelation(targetMask));
        SetEntityMask(SpellSelectRalation.GetNatureMask(ignoreMask));
    }

    public void Destroy()
    {
        ViDeleter.Destroy(_detector);
    }

    public GameUnit RefEntity
    {
        get { return _detector.RefEntity; }
    }

    public void SetFaction(int faction)
    {
        _detector.SetFaction(faction);
    }

    public void SetRefEntity(GameUnit entity)
    {
        _detector.SetRefEntity(entity);
    }

    public void SetDir(int dir)
    {
        _detector.SetDir(dir);
    }

    public void SetViewMask(ViewMask mask)
    {
        _detector.SetViewMask(mask);
    }

    public void SetEntityMask(long mask)
    {
        _detector.SetEntityMask(mask);
    }

    private void Update()
    {
        // Cleared and refreshed before every query, so results reflect the area's current
        // contents.
        _detector.Clear();
        _detector.Update();
    }

    private void GetEntities(ViRefList2<ViObserverNode> entities, IsMatchCallback isMatchCB,
                                                                  ref ViEntityList entityList)
    {
        // Next is called before any check, so every path through the loop, continue included,
        // moves the iterator forward.
        entities.BeginIterator();
        while (!entities.IsEnd())
        {
            GameUnit entity = entities.CurrentNode.Data.Entity as GameUnit;
            entities.Next();

            // A null callback keeps every entity.
            if (isMatchCB == null)
            {
                entityList.Push_Back(entity);
                continue;
            }

            if (isMatchCB(entity))
            {
                entityList.Push_Back(entity);
                continue;
            }
        }
    }

    /// <summary>
    /// Results are appended to entityList without clearing it: old entities first, then emerged
    /// ones.
    /// </summary>
    public void GetEntities(IsMatchCallback isMatchCB, ref ViEntityList entityList)
    {
        Update();
        GetEntities(_detector.OldEntities, isMatchCB, ref entityList);
        GetEntities(_detector.EmergeEntities, isMatchCB, ref entityList);
    }

    public void GetEntities(ref ViEntityList entityList)
    {
        Update();
        GetEntities(_detector.OldEntities, null, ref entityList);
        GetEntities(_detector.EmergeEntities, null, ref entityList);
    }

    /// <summary>
    /// Returns the unit nearest pos by Length2, skipping nodes that are not GameUnits; an empty
    /// list or one where every candidate is filtered out gives null. A tie keeps the earlier unit
    /// because the test is strict.
    /// </summary>
    public static GameUnit GetNearestEntity(ViRefList2<ViObserverNode> entities, ref ViInt3 pos,
                                            CheckCallback checkCB = null)
    {
        long minLength = long.MaxValue;
        GameUnit nearestEntity = null;

        entities.BeginIterator();
        while (!entities.IsEnd())
        {
            GameUnit entity = entities.CurrentNode.Data.Entity as GameUnit;
            entities.Next();
            if (entity == null) continue;

            // The callback sees nearestEntity as it stands at that moment, so it can compare each
            // candidate with the current leader.
            if (checkCB != null && !checkCB(entity, nearestEntity)) continue;

            long length = ViMath2D.Length2(pos, entity.Position);
            if (length < minLength)
            {
                nearestEntity = entity;
                minLength = length;
            }
        }

        return nearestEntity;
    }

    /// <summary>
    /// Same search over two lists, old first then emerged; the running minimum carries across both,
    /// so on a tie the old entity wins.
    /// </summary>
    public static GameUnit GetNearestEntity(ViRefList2<ViObserverNode> oldEntities,
                                            ViRefList2<ViObserverNode> emergeEntities,
                                            ref ViInt3 pos, CheckCallback checkCB = null)
    {
        long minLength = long.MaxValue;
        GameUnit nearestEntity = null;

        oldEntities.BeginIterator();
        while (!oldEntities.IsEnd())
        {
            GameUnit entity = oldEntities.CurrentNode.Data.Entity as GameUnit;
            oldEntities.Next();
            if (entity == null) continue;

            if (checkCB != null && !checkCB(entity, nearestEntity)) continue;

            long length = ViMath2D.Length2(pos, entity.Position);
            if (length < minLength)
            {
                nearestEntity = entity;
                minLength = length;
            }
        }

        emergeEntities.BeginIterator();
        while (!emergeEntities.IsEnd())
        {
            GameUnit entity = emergeEntities.CurrentNode.Data.Entity as GameUnit;
            emergeEntities.Next();
            if (entity == null) continue;

            if (checkCB != null && !checkCB(entity, nearestEntity)) continue;

            long length = ViMath2D.Length2(pos, entity.Position);
            if (length < minLength)
            {
                nearestEntity = entity;
                minLength = length;
            }
        }

        return nearestEntity;
    }

    /// <summary>
    /// Returns null at once for a null refEntity, and skips any unit with refEntity's ID, so the
    /// reference never picks itself.
    /// </summary>
    public static GameUnit GetNearestEntity(ViEntityList entityList, GameUnit refEntity, CheckCallback checkCB = null)
    {
        if (refEntity == null) return null;

        long minLength = long.MaxValue;
        GameUnit nearestEntity = null;

        for (int i = 0; i < entityList.Size; i++)
        {
            GameUnit entity = entityList.Entities[i] as GameUnit;
            if (entity.ID == refEntity.ID) continue;

            if (checkCB != null && !checkCB(entity, nearestEntity)) continue;

            long length = ViMath2D.Length2(refEntity.Position, entity.Position);
            if (length < minLength)
            {
                minLength = length;
                nearestEntity = entity;
            }
        }

        return nearestEntity;
    }

    public static GameUnit GetNearestEntity(List<EntityControllor> entityList, ViInt3 pos,
                                            int range, CheckCallback checkCB = null)
    {
        // Squared to match Length2, with a cast to long first so large ranges cannot overflow int:
        // a range of 50000 gives 2,500,000,000, beyond int. The strict test leaves out a unit
        // exactly range away.
        long maxLength = (long)range * range;
        long minLength = long.MaxValue;
        GameUnit nearestEntity = null;

        for (int i = 0; i < entityList.Count; i++)
        {
            // Candidates come from each controller's LogicEntity.
            GameUnit entity = entityList[i].LogicEntity;

            if (checkCB != null && !checkCB(entity, nearestEntity)) continue;

            long length = ViMath2D.Length2(entity.Position, pos);
            if (length < minLength && length < maxLength)
            {
                minLength = length;
                nearestEntity = entity;
            }
        }

        return nearestEntity;
    }

    /// <summary>
    /// Nearest to a plain point; unlike the refEntity overload, no unit is excluded.
    /// </summary>
    public static GameUnit GetNearestEntity(ViEntityList entityList, ViInt3 refPos, CheckCallback checkCB = null)
    {
        long minLength = long.MaxValue;
        GameUnit nearestEntity = null;
        for (int i = 0; i < entityList.Size; i++)
        {
            GameUnit entity = entityList.Entities[i] as GameUnit;

            if (checkCB != null && !checkCB(entity, nearestEntity)) continue;

            long length = ViMath2D.Length2(refPos, entity.Position);
            if (length < minLength)
            {
                minLength = length;
                nearestEntity = entity;
            }
        }

        return nearestEntity;
    }

    /// <summary>
    /// Highest GetProperty value wins, the first unit to reach it is kept on ties, and an empty or
    /// fully filtered list gives null.
    /// </summary>
    public static GameUnit GetMaximumEntityByProperty(ViEntityList entityList, 
                                                      EntityPropertyDef propertyDef, CheckCallback checkCB = null)
    {
        int maxValue = int.MinValue;
        GameUnit maxEntity = null;
        for (int i = 0; i < entityList.Size; i++)
        {
            GameUnit entity = entityList.Entities[i] as GameUnit;

            if (checkCB != null && !checkCB(entity, maxEntity)) continue;

            int value = entity.GetProperty(propertyDef);
            if (value > maxValue)
            {
                maxValue = value;
                maxEntity = entity;
            }
        }

        return maxEntity;
    }

    /// <summary>
    /// Mirror of the maximum search: lowest value wins, first unit kept on ties.
    /// </summary>
    public static GameUnit GetMinimumEntityByProperty(ViEntityList entityList, 
                                                      EntityPropertyDef propertyDef, CheckCallback checkCB = null)
    {
        int minValue = int.MaxValue;
        GameUnit minEntity = null;
        for (int i = 0; i < entityList.Size; i++)
        {
            GameUnit entity = entityList.Entities[i] as GameUnit;

            if (checkCB != null && !checkCB(entity, minEntity)) continue;

            int value = entity.GetProperty(propertyDef);
            if (value < minValue)
            {
                minValue = value;
                minEntity = entity;
            }
        }

        return minEntity;
    }

    public static bool CheckConditions(ViEntityList entityList, CheckCallback2 checkCB = null)
    {
        // Without a callback the answer is false, even for a non-empty list.
        if (checkCB == null) return false;

        for (int i = 0; i < entityList.Size; i++)
        {
            GameUnit entity = entityList.Entities[i] as GameUnit;
            // Stops at the first unit that passes; an empty list gives false.
            if (checkCB(entity)) return true;
        }

        return false;
    }
}
