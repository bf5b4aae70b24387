/*
 * Activates NPC spawning through the base tutorial space controller, then waits for building 80021
 * to raise event 24. That event calls CompleteHandler. If the turret is still alive,
 * CompleteHandler applies 10000000 physics damage from the player, then detaches the death node.
 */
using System;
using UnityEngine;
using ViUtils;

public class AmateurDestroyTurret : AmateurBaseScript
{
    private EntityControllor turret;
    private EventNode _OnDeath;

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        if (!turret.LogicEntity.IsDead())
        {
            DamageStruct dmg = new DamageStruct(PlayerController.Instance.EntityControllor.EntityID, 1, 10000000, DmgType.Physics, 1, 0, 2);
            turret.LogicEntity.DoPhysicsDamage(dmg, PlayerController.Instance.EntityControllor.LogicEntity.PhysicsDmgList);
        }
        if(_OnDeath != null)
            _OnDeath.Detach();
    }

    public override bool IsTimeOutSkip()
    {
        return false;
    }

    protected override bool IsShowGuideMask()
    {
        return false;
    }

    protected override void Initialize()
    {
        base.Initialize();

        // The space controller must be an AmateurBaseTutorialSpaceControllor; for any other type,
        // the as-cast yields null.
        var visualCtrl = VisualAmateurSpaceControllor as AmateurBaseTutorialSpaceControllor;
        visualCtrl.ActiveNpcBirthController();

        //新手引导，攻击哪一个炮塔后流程会被推进
        turret = GetTurret(80021);

        _OnDeath = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDeathCallback));
        turret.LogicEntity.EventHandler.Register(24, _OnDeath);
    }

    private void OnDeathCallback(EventParam param)
    {
        CompleteHandler();
    }

    private EntityControllor GetTurret(int turretID)
    {
        // Scans the buildings linearly for the first one whose info ID matches, returning null if
        // none does.
        foreach (EntityControllor entity in EntityManage.Instance.Buildings)
        {
            if (entity.LogicEntity.Info.ID == turretID)
            {
                return entity;
            }
        }
        return null;
    }
}
