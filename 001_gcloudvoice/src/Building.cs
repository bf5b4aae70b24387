/// <summary>
/// Static unit that idles when its attack state changes and removes itself from EntityManage when
/// it dies. To choose whom to apply an action to, it takes the nearest entity passing
/// IsNoHeroSelectCheck. Only if none passes does it take the nearest entity passing
/// IsEnemySelectCheck. The second overload searches both the earlier entity list and the newly
/// emerged one.
/// </summary>
public class Building : GameUnit
{
    public Building()
    {
    }

    public override void OnEnterSpace(ViSpace space)
    {
        base.OnEnterSpace(space);
    }

    public override void OnLeaveSpace(ViSpace space)
    {
        base.OnLeaveSpace(space);
    }

    public override void OnChangeAttackState()
    {
        Idle();
    }

    public override void OnEnterDeathState()
    {
        EntityManage.Instance.DelEntity(ID);
    }

    public override GameUnit GetApplyTarget(ViRefList2<ViObserverNode> entities)
    {
        ViInt3 position = Position;
        GameUnit target = TargetSelector.GetNearestEntity(entities, ref position, IsNoHeroSelectCheck);
        if (target == null)
        {
            target = TargetSelector.GetNearestEntity(entities, ref position, IsEnemySelectCheck); 
        }
        return target;
    }

    public override GameUnit GetApplyTarget(
        ViRefList2<ViObserverNode> oldEntities,
        ViRefList2<ViObserverNode> emergeEntities)
    {
        ViInt3 position = Position;
        GameUnit target = TargetSelector.GetNearestEntity(oldEntities, emergeEntities, ref position, IsNoHeroSelectCheck);
        if (target == null)
        {
            target = TargetSelector.GetNearestEntity(oldEntities, emergeEntities, ref position, IsEnemySelectCheck);
        }
        return target;
    }
}
