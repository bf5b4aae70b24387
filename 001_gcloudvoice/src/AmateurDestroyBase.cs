/*
 * Waits for the death of the first base whose faction differs from the player's. Initialize
 * registers a node for event 24 on that base, and the node's callback calls CompleteHandler. If
 * the base is still alive, CompleteHandler applies 10000000 physics damage from the player, then
 * detaches the node.
 */
using System;
using UnityEngine;
using ViUtils;

public class AmateurDestroyBase : AmateurBaseScript
{
    private EntityControllor _baseBuild;
    private EventNode _OnDeath;

    protected override bool IsDelegateClickEvent()
    {
        return false;
    }

    public override void CompleteHandler()
    {
        base.CompleteHandler();
        // Completion can come from paths other than the death event, so the base's state is
        // checked before damaging it.
        if (!_baseBuild.LogicEntity.IsDead())
        {
            DamageStruct dmg = new DamageStruct(PlayerController.Instance.EntityControllor.EntityID, 1, 10000000, DmgType.Physics, 1, 0, 2);
            _baseBuild.LogicEntity.DoPhysicsDamage(dmg, PlayerController.Instance.EntityControllor.LogicEntity.PhysicsDmgList);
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

        _baseBuild = GetBase();
        _OnDeath = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDeathCallback));
        _baseBuild.LogicEntity.EventHandler.Register(24, _OnDeath);
    }

    private void OnDeathCallback(EventParam param)
    {
        CompleteHandler();
    }


    private EntityControllor GetBase()
    {
        // Returns the first base with a different faction, or null when all bases share the
        // player's.
        foreach(EntityControllor entity in EntityManage.Instance.Bases)
        {
			if(entity.LogicEntity.Faction != PlayerController.Instance.Faction)
			{
				Debug.Log (entity.LogicEntity.Faction + "_________________1" + PlayerController.Instance.Faction);
				return entity;
			}
        }
        return null;
    }
}
