/*
 * Shared helpers for bot logic that work in fixed-point integers scaled by 1000. They report
 * health in thousandths, build unit directions from yaw, and gather living units around a point
 * with the spell target selector. They also pick the nearest unit, favouring heroes.
 */
using System.Collections.Generic;
using System;

public class Spell_Static_func
{

    public static readonly int IConvertViIntValue = 1000;
    public static readonly float FConvertViIntValue = 1/(float)IConvertViIntValue;

    public static bool IsBuildingOrBase(GameUnit obj)
    {
        if (obj == null) return false;
        return obj.IsBuilding() || obj.IsBase();
    }

    /// <summary>
    /// Divides HP by MaxHP through ViFactor and scales to thousandths: 300 of 1200 gives 250.
    /// </summary>
    public static int GetHPPer1000(GameUnit obj)
    {
        ViFactor HPPer = new ViFactor((long)obj.Property.HP, (long)obj.Property.MaxHP);
        
        return (HPPer * (long)IConvertViIntValue).integer;
    }

    /// <summary>
    /// Rotates a fresh ViInt3 by the unit's yaw; the sibling helpers add 180, -90 and +90 to the
    /// yaw.
    /// </summary>
    public static ViInt3 GetFowardDir(GameUnit obj)
    {
        ViInt3 _dir = new ViInt3();
        ViGeographicObject.RotateY(obj.Yaw, ref _dir);
        return _dir;
    }

    public static ViInt3 GetBackwardDir(GameUnit obj)
    {
        ViInt3 _dir = new ViInt3();
        ViGeographicObject.RotateY(obj.Yaw + 180, ref _dir);
        return _dir;

    }

    public static ViInt3 GetLeftDir(GameUnit obj)
    {
        ViInt3 _dir = new ViInt3();

        ViGeographicObject.RotateY(obj.Yaw - 90, ref _dir);

        return _dir;
    }

    public static ViInt3 GetRightDir(GameUnit obj)
    {
        ViInt3 _dir = new ViInt3();
        ViGeographicObject.RotateY(obj.Yaw + 90, ref _dir);
        return _dir;
    }
    
    /// <summary>
    /// Fixed-point division: a times 1000 over b, with the product formed in long before dividing;
    /// 3 and 4 give 750.
    /// </summary>
    public static int Divide_ViInt(int a, int b)
    {
        long r = ViIntMath.Divide((long)a * (long)IConvertViIntValue, (long)b);
        return ViIntConvertor.Int32(r);
    }

    public delegate bool MatchGameUnit(GameUnit obj);

    /// <summary>
    /// The match callback drops null and dead units; the list is sized by
    /// SpellTargetSelector.MaxEntityCount.
    /// </summary>
    public static List<GameUnit> GetRoundObjs(ViInt3 pos, int maxRange, GameUnit caster, long mask)
    {
        TargetSelector selector = new TargetSelector();
        ViEntityList entityList = new ViEntityList(SpellTargetSelector.MaxEntityCount);
        selector.Init(1, 0, pos, 0, maxRange, 0);
        selector.SetRefEntity(caster);
        selector.SetEntityMask(mask);
        selector.GetEntities(_GetRoundObjs_Match, ref entityList);
        List<GameUnit> kObjs = new List<GameUnit>();
        for (int i = 0; i < entityList.Size; i++)
        {
            kObjs.Add(entityList.Entities[i] as GameUnit);
        }
        return kObjs;
    }

    private static bool _GetRoundObjs_Match(GameUnit obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (obj.IsDead())
        {
            return false;
        }
            
        return true;
    }

    /// <summary>
    /// Returns null for an empty list or when match rejects everything. Heroes get MAX_INT16 taken
    /// off their Length2 distance, so a non-hero wins only when it is closer by more than that. On
    /// a tie the earlier unit stays.
    /// </summary>
    public static GameUnit GetNearestObj_HeroFirst(List<GameUnit> objs, ViInt3 kPos, MatchGameUnit match = null)
    {
        if (objs == null || objs.Count == 0) return null;

        GameUnit _NearDefen = null;
        long iNearLength = ViConstValueDefine.MAX_INT64;
        
        foreach (GameUnit I in objs)
        {
            if ( match != null && !match(I))
            {
                continue;
            }
            long iLen = ViMath2D.Length2(kPos, I.Position);

            // 优先英雄，
            if (I.IsHero()) iLen -= ViConstValueDefine.MAX_INT16;

            if (iLen < iNearLength)
            {
                iNearLength = iLen;
                _NearDefen = I;
            }
        }
        
        return _NearDefen;
    }
}
