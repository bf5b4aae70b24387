/// <summary>
/// Computes spell positions and targets for a unit and skill slot. GetSpellProvider and
/// GetSpellPosition offset a position along a direction by dist through ViIntMath.Divide with 1000.
/// The GetApplyTarget overloads build an ApplyTarget from a facing, AI x/z coordinates or a slot's
/// selection. Both GetSelectorTarget overloads run TargetSelector.Instance into one static
/// _entityList, so each call clears the list an earlier call returned.
/// </summary>
public static class SpellHelper
{
    /// <summary>
    /// Both GetSelectorTarget overloads share this list, and each call clears and refills it.
    /// </summary>
    private static ViEntityList _entityList = new ViEntityList(30);

    public static ViProvider<ViInt3> GetSpellProvider(ViInt3 pos, int yaw, int dist)
    {
        ViInt3 nRet = new ViInt3(0, 0, 1000);
        ViGeographicObject.RotateY(yaw, ref nRet);
        ViInt3 spellPos = pos + ViIntMath.Divide(nRet, dist, 1000);
        return new ViSimpleProvider<ViInt3>(spellPos);
    }
    public static ViProvider<ViInt3> GetSpellProvider(ViInt3 pos, ViInt3 dir, int dist)
    {
        ViInt3 spellPos = pos + ViIntMath.Divide(dir, dist, 1000);
        return new ViSimpleProvider<ViInt3>(spellPos);
    }
    public static ViInt3 GetSpellPosition(ViInt3 pos, ViInt3 dir, int dist)
    {
        ViInt3 spellPos = pos + ViIntMath.Divide(dir, dist, 1000);
        return spellPos;
    }
    public static ApplyTarget GetApplyTarget(ViInt3 pos, int dir)
    {
        ViInt3 nRet = new ViInt3(0, 0, 1000);
        ViGeographicObject.RotateY(dir, ref nRet);
        ApplyTarget target = new ApplyTarget();
        // nRet is a length-1000 vector rotated to the facing, so the target lands 3000 ahead of
        // pos.
        target.Init(pos + nRet * 3);
        return target;
    }

    /// <summary>
    /// AI传的x z坐标
    /// </summary>
    public static ApplyTarget GetApplyTarget(int x, int z)
    {
        ApplyTarget target = new ApplyTarget();
        ViInt3 pos = new ViInt3(x, 0, z);
        target.Init(pos);
        return target;
    }

    public static ApplyTarget GetApplyTarget(GameUnit entity, SkillSlot slot)
    {

        GameUnit target = GetSelectorTarget(entity, slot);
        ApplyTarget applyTarget = new ApplyTarget();
        if (target == null)
        {
            // With no selected unit, ground skills aim 2000 ahead of the caster's facing, and
            // other skills return an ApplyTarget on which Init was not called.
            if (slot.IsGround())
            {
                AreaStruct struAreaStruct = slot.GetArea();
                if (struAreaStruct.Type.Value == 1)
                {
                    // 线形 这种类型目前只由客户端计算
                    return applyTarget;
                }
                ViInt3 nRet = new ViInt3(0, 0, 1000);
                ViGeographicObject.RotateY(entity.Yaw, ref nRet);
                applyTarget.Init(entity.Position + nRet * 2);
            }
            else
            {
                return applyTarget;
            }
        }
        else
        {
            // With a unit found, ground skills target its current position while other skills
            // target the unit itself.
            if (slot.IsGround())
            {
                applyTarget.Init(target.Position);
            }
            else
            {
                applyTarget.Init(target);
            }
        }

        return applyTarget;
    }
    public static GameUnit GetSelectorTarget(GameUnit entity, SkillSlot slot)
    {
        GameUnit target = null;
        // Self skills skip selection and return the caster.
        if (slot.IsSelf())
        {
            target = entity;
        }
        else
        {

            //把posProvider放在selector内部
            ViProvider<ViInt3> provider = entity.PosProvider;
            _entityList.Clear();
            TargetSelector.Instance.Init(1, 0, provider, 0, slot.Range(), 0, slot.GetTargetMask(), slot.GetIgnoreNatureMask());
            TargetSelector.Instance.SetRefEntity(entity);
            TargetSelector.Instance.SetViewMask(ViewMask.Block);
            TargetSelector.Instance.GetEntities(ref _entityList);
            target = SelectorAlgorithm.GetTarget(_entityList, entity);
        }

        return target;
    }


    /// <summary>
    /// Callers get the shared static list, so they must read it before the next GetSelectorTarget
    /// call.
    /// </summary>
    public static ViEntityList GetSelectorTarget(GameUnit refEntity, ViProvider<ViInt3> posProvider, int radius, int innerRadius, long mask)
    {
        _entityList.Clear();
        TargetSelector.Instance.Init(1, 0, posProvider, 0, radius, innerRadius);
        TargetSelector.Instance.SetRefEntity(refEntity);
        TargetSelector.Instance.SetEntityMask(mask);
        TargetSelector.Instance.GetEntities(ref _entityList);
        return _entityList;
    }
}
