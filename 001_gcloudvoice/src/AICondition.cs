/*
 * Defines the behaviour-tree preconditions that gate nodes on the state of the inherited _agent.
 * Each BTPrecondition subclass overrides Check to answer one yes/no question about that agent: its
 * properties, its HP or MP factor, its AI state mode, its target, the friends, enemies and
 * buildings recorded in AreaInfo, its spells or its action states. The parameterised conditions
 * take a threshold and a BTCompareFunction in the constructor and evaluate them on every Check.
 * Many conditions come as negated pairs such as Has/No. BTP_CheckTarget calls UpdateTarget before
 * it reads the target, while the other target checks only read the current target.
 */
using UnityEngine;

public class BTP_Property : BTPrecondition
{
    int _value;
    BTCompareFunction _func;
    EntityPropertyDef _type;

    public BTP_Property(int value, EntityPropertyDef type, BTCompareFunction func)
    {
        _value = value;
        _type = type;
        _func = func;
    }

    /// <summary>
    /// Reads the property named by _type and compares it with the fixed threshold. For example,
    /// with _value 50 and GreaterThan, a property value of 60 passes and 50 fails.
    /// </summary>
    public override bool Check()
    {
        int value = _agent.GetProperty(_type);

        switch (_func)
        {
            case BTCompareFunction.LessThan:
                return value < _value;
            case BTCompareFunction.GreaterThan:
                return value > _value;
            case BTCompareFunction.EqualTo:
                return value == _value;
        }

        // Any BTCompareFunction value other than the three handled above makes the condition fail.
        return false;
    }
}

public class BTP_PropertyProportion : BTPrecondition
{
    ViFactor _value;
    BTCompareFunction _func;
    EntityPropertyDef _type;
    EntityPropertyDef _maxType;

    public BTP_PropertyProportion(ViFactor value, EntityPropertyDef type, EntityPropertyDef maxType,BTCompareFunction func)
    {
        _value = value;
        _type = type;
        _maxType = maxType;
        _func = func;
    }

    public override bool Check()
    {
        // Builds a ViFactor from the current property and the property named by _maxType, then
        // compares it with the _value factor using the ViFactor operators. This lets one threshold
        // work for agents with different maxima.
        ViFactor value = new ViFactor(_agent.GetProperty(_type), _agent.GetProperty(_maxType));
        switch (_func)
        {
            case BTCompareFunction.LessThan:
                return value < _value;
            case BTCompareFunction.GreaterThan:
                return value > _value;
            case BTCompareFunction.EqualTo:
                return value == _value;
        }

        return false;
    }
}

public class BTP_HP : BTPrecondition
{
    ViFactor _value;
    BTCompareFunction _func;

    public BTP_HP(ViFactor value,BTCompareFunction func)
    {
        _value = value;
        _func = func;
    }

    public override bool Check()
    {
        // Same comparison pattern as BTP_Property, but against the agent's HPPercent factor, so
        // the threshold is a ViFactor rather than an int.
        switch (_func)
        {
            case BTCompareFunction.LessThan:
                return _agent.HPPercent < _value;
            case BTCompareFunction.GreaterThan:
                return _agent.HPPercent > _value;
            case BTCompareFunction.EqualTo:
                return _agent.HPPercent == _value;
        }

        return false;
    }
}

public class BTP_MP : BTPrecondition
{
    ViFactor _value;
    BTCompareFunction _func;

    public BTP_MP(ViFactor value, BTCompareFunction func)
    {
        _value = value;
        _func = func;
    }

    public override bool Check()
    {
        switch (_func)
        {
            case BTCompareFunction.LessThan:
                return _agent.MPPercent < _value;
            case BTCompareFunction.GreaterThan:
                return _agent.MPPercent > _value;
            case BTCompareFunction.EqualTo:
                return _agent.MPPercent == _value;
        }

        return false;
    }
}


/// <summary>
/// 优先休息
/// </summary>
public class BTP_RootRest : BTPrecondition
{
    public BTP_RootRest()
    {

    }
    public override bool Check()
    {
        return true;
    }
}

/// <summary>
/// 优先休息
/// </summary>
public class BTP_ChackGoHome : BTPrecondition
{
    ViFactor _rate = new ViFactor(25, 100);
    public BTP_ChackGoHome()
    {

    }
    public override bool Check()
    {
        // Any one of three reasons is enough: HP below the 25/100 factor, MP below it, or the
        // agent is already in GoHome mode. The checks are ORed and the first match returns.
        if (_agent.HPPercent < _rate)
        {
            return true;
        }

        if (_agent.MPPercent < _rate)
        {
            return true;
        }

        // Keeps the condition true once GoHome has started, even after HP and MP have risen back
        // above the threshold.
        if (_agent.StateMode == AIStateMode.GoHome)
        {
            return true;
        }

        return false;
    }
}


public class BTP_IsTargetStrongSelf : BTPrecondition
{
    public BTP_IsTargetStrongSelf()
    {

    }
    public override bool Check()
    {
        return _agent.IsTargetStrongSelf();
    }
}

public class BTP_CheckTarget : BTPrecondition
{
    public BTP_CheckTarget()
    {

    }
    public override bool Check()
    {
        // Refreshes the agent's target before testing for it, so this Check changes agent state.
        // Conditions evaluated after it in the same tick see the updated target.
        _agent.UpdateTarget();
        return _agent.HasTarget();
    }
}

public class BTP_NoTarget : BTPrecondition
{
    public BTP_NoTarget()
    {

    }
    public override bool Check()
    {
        // Only reads the existing target and does not call UpdateTarget.
        return !_agent.HasTarget();
    }
}

public class BTP_AllSpellIsCooldonw : BTPrecondition
{
    public BTP_AllSpellIsCooldonw()
    {

    }
    public override bool Check()
    {
        return _agent.Spell.IsAllSpellCooldonw();
    }
}

public class BTP_EnemyHeroDominant : BTPrecondition
{
    public BTP_EnemyHeroDominant()
    {

    }
    public override bool Check()
    {
        // Strictly more enemy heroes than friendly heroes in the area. Equal counts, including
        // zero against zero, return false.
        return _agent.AreaInfo.EnemyHeroList.Size > _agent.AreaInfo.FriendHeroList.Size;
    }
}


public class BTP_HasEnemy : BTPrecondition
{
    public BTP_HasEnemy()
    {

    }
    public override bool Check()
    {
        return _agent.HasEnemy();
    }
}

public class BTP_NoEnemy : BTPrecondition
{
    public BTP_NoEnemy()
    {

    }
    public override bool Check()
    {
        return !_agent.HasEnemy();
    }
}

public class BTP_HasFriend : BTPrecondition
{
    public BTP_HasFriend()
    {

    }
    public override bool Check()
    {
        return _agent.HasFriend();
    }
}

public class BTP_NoFriend : BTPrecondition
{
    public BTP_NoFriend()
    {

    }
    public override bool Check()
    {
        return !_agent.HasFriend();
    }
}

public class BTP_NoAutoTarget : BTPrecondition
{
    public BTP_NoAutoTarget()
    {

    }
    public override bool Check()
    {
        return _agent.HasTarget() == false;
    }
}

public class BTP_HasAutoTarget : BTPrecondition
{
    public BTP_HasAutoTarget()
    {

    }
    public override bool Check()
    {
        return _agent.HasTarget();
    }
}

public class BTP_NoDead : BTPrecondition
{
    public BTP_NoDead()
    {

    }
    public override bool Check()
    {
        return _agent.IsDead()==false;
    }
}

public class BTP_Dead : BTPrecondition
{
    public BTP_Dead()
    {

    }
    public override bool Check()
    {
        return _agent.IsDead();
    }
}
public class BTP_HasFriendAtFront : BTPrecondition
{
    public BTP_HasFriendAtFront()
    {

    }
    public override bool Check()
    {
        return _agent.HasFriendAtFront();
    }
}

public class BTP_NoLineSoldier : BTPrecondition
{
    public BTP_NoLineSoldier()
    {

    }
    public override bool Check()
    {
        // The condition holds when the agent's nearest path index is at or beyond the index
        // returned for the nearest line soldier. BTP_HasLineSoldier tests the exact opposite.
        int finLine = _agent.FindNearLineSoldier();
        int PathPositionIndex = _agent.FindNearPathPositionIndex();
        return PathPositionIndex >= finLine;
    }
}

public class BTP_HasLineSoldier : BTPrecondition
{
    public BTP_HasLineSoldier()
    {

    }
    public override bool Check()
    {
        int finLine = _agent.FindNearLineSoldier();
        int PathPositionIndex = _agent.FindNearPathPositionIndex();
        // For example, with finLine 5 an agent at path index 3 passes and one at index 5 does not.
        return PathPositionIndex < finLine;
    }
}

public class BTP_NoFriendAtFront : BTPrecondition
{
    public BTP_NoFriendAtFront()
    {

    }
    public override bool Check()
    {
        int finLine = _agent.FindNearLineSoldier();
        int PathPositionIndex = _agent.FindNearPathPositionIndex();
        // Fails whenever the agent is behind the line soldier on the path. Only at or past that
        // index does it fall through to checking that no friend is in front.
        if(PathPositionIndex < finLine)
        {
            return false;
        }
        return !_agent.HasFriendAtFront();
    }
}


public class BTP_HasFriendBuilding : BTPrecondition
{
    public BTP_HasFriendBuilding()
    {

    }
    public override bool Check()
    {
        return _agent.HasFriendBuilding();
    }
}

public class BTP_WaitRecover : BTPrecondition
{
    public BTP_WaitRecover()
    {

    }
    public override bool Check()
    {
        // Outside GoHome mode this always passes. In GoHome mode it passes only while HPPercent is
        // below 1, that is, until HP is full.
        if (_agent.StateMode == AIStateMode.GoHome)
        {
            if (_agent.HPPercent < 1L)
            {
                return true;
            }
            return false;
        }
        return true;
    }
}

public class BTP_HasEnemyBuilding : BTPrecondition
{
    public BTP_HasEnemyBuilding()
    {

    }
    public override bool Check()
    {
        return _agent.HasEnemyBuilding();
    }
}

public class BTP_NoEnemyBuilding : BTPrecondition
{
    public BTP_NoEnemyBuilding()
    {

    }
    public override bool Check()
    {
        return !_agent.HasEnemyBuilding();
    }
}


public class BTP_IsTargetInEnemyBuildingAttackRange : BTPrecondition
{
    public BTP_IsTargetInEnemyBuildingAttackRange()
    {

    }
    public override bool Check()
    {
        return _agent.IsTargetInEnemyBuildingRange();
    }
}

public class BTP_InEnemyBuildingAttackRange : BTPrecondition
{
    public BTP_InEnemyBuildingAttackRange()
    {

    }
    public override bool Check()
    {
        return _agent.IsInEnemyBuildingRange();
    }
}


public class BTP_NoInAtEnemyBuildingAttackRange : BTPrecondition
{
    public BTP_NoInAtEnemyBuildingAttackRange()
    {

    }
    public override bool Check()
    {
        return !_agent.IsInEnemyBuildingRange();
    }
}


public class BTP_InFriendBuildingAttackRange : BTPrecondition
{
    public BTP_InFriendBuildingAttackRange()
    {

    }
    public override bool Check()
    {
        return _agent.IsInFriendBuidingRange();
    }
}

public class BTP_NoFriendBuildingAttackRange : BTPrecondition
{
    public BTP_NoFriendBuildingAttackRange()
    {

    }
    public override bool Check()
    {
        return !_agent.IsInFriendBuidingRange();
    }
}

public class BTP_DmgedEnemyBuildingAttack : BTPrecondition
{
    public BTP_DmgedEnemyBuildingAttack()
    {

    }
    public override bool Check()
    {
        return _agent.IsDmgedEnemyBuilding();
    }
}
public class BTP_DmgedHeroAttack : BTPrecondition
{
    public BTP_DmgedHeroAttack()
    {

    }
    public override bool Check()
    {
        return _agent.IsDmgedHero();
    }
}

public class BTP_DmgedHeroSpellAttack : BTPrecondition
{
    public BTP_DmgedHeroSpellAttack()
    {

    }
    public override bool Check()
    {
        return _agent.IsDmgedHeroSpell();
    }
}

public class BTP_Dmged : BTPrecondition
{
    public BTP_Dmged()
    {

    }
    public override bool Check()
    {
        return _agent.IsDmged();
    }
}

public class BTP_NearHome : BTPrecondition
{
    public BTP_NearHome()
    {

    }
    public override bool Check()
    {
        return _agent.IsNearHome() ;
    }
}
public class BTP_NoNearHome : BTPrecondition
{
    public BTP_NoNearHome()
    {

    }
    public override bool Check()
    {
        return !_agent.IsNearHome() ;
    }
}
public class BTP_AIState_Patrol : BTPrecondition
{
    public BTP_AIState_Patrol()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.Patrol;
    }
}


public class BTP_AIState_Attack : BTPrecondition
{
    public BTP_AIState_Attack()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.Attack;
    }
}

public class BTP_AIState_GoHome : BTPrecondition
{
    public BTP_AIState_GoHome()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.GoHome;
    }
}
public class BTP_AIState_Dead : BTPrecondition
{
    public BTP_AIState_Dead()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.Dead;
    }
}

public class BTP_AIState_LeaveBuilding : BTPrecondition
{
    public BTP_AIState_LeaveBuilding()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.LeaveBuilding;
    }
}

public class BTP_AIState_RetreatMove : BTPrecondition
{
    public BTP_AIState_RetreatMove()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.RetreatMove;
    }
}

public class BTP_AIState_RandomMove : BTPrecondition
{
    public BTP_AIState_RandomMove()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.RandomMove;
    }
}
public class BTP_AIState_MoveToPosition : BTPrecondition
{
    public BTP_AIState_MoveToPosition()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.MoveToPosition;
    }
}

public class BTP_Wait : BTPrecondition
{
    public BTP_Wait()
    {

    }
    public override bool Check()
    {
        return _agent.StateMode == AIStateMode.Wait;
    }
}


public class BTP_NoSufferBuildingAttack : BTPrecondition
{
    public BTP_NoSufferBuildingAttack()
    {

    }
    public override bool Check()
    {
        // With no enemy building recorded, the agent counts as not under building attack. This
        // only asks whether the building is attacking the agent and ignores friendly cover counts.
        if(_agent.AreaInfo.enemyBuilding!=null)
        {
            if (_agent.IsAttackMe(_agent.AreaInfo.enemyBuilding))
                return false;
        }
        return true;
    }
}

public class BTP_WillSufferBuildingAttack : BTPrecondition
{
    public BTP_WillSufferBuildingAttack()
    {

    }
    public override bool Check()
    {

        if (_agent.AreaInfo.enemyBuilding != null)
        {
            if (_agent.IsAttackMe(_agent.AreaInfo.enemyBuilding))
                return true;

            // Reports danger when the enemy building already targets the agent, or when it has
            // fewer than 1 friendly hero and fewer than 2 friendly soldiers in it. For example, 0
            // heroes and 1 soldier gives true, while 0 heroes and 2 soldiers gives false.
            if(_agent.AreaInfo.FriendHeroCountInEnemyBuilding<1 && _agent.AreaInfo.FriendSoldierCountInEnemyBuilding < 2)
            {
                return true;
            }

        }
        return false;
    }
}

public class BTP_InHerosAttackRange : BTPrecondition
{
    public BTP_InHerosAttackRange()
    {

    }
    public override bool Check()
    {
        return _agent.InHerosAttackRange();
    }
}

public class BTP_HasEnemyInBuildingAttackRange : BTPrecondition
{
    public BTP_HasEnemyInBuildingAttackRange()
    {

    }
    public override bool Check()
    {
        return _agent.HasEnemyInBuildingAttackRange();
    }
}

public class BTP_NoEnemyInBuildingAttackRange : BTPrecondition
{
    public BTP_NoEnemyInBuildingAttackRange()
    {

    }
    public override bool Check()
    {
        return !_agent.HasEnemyInBuildingAttackRange();
    }
}

public class BTP_HasDefenseSkill : BTPrecondition
{
    public BTP_HasDefenseSkill()
    {

    }
    public override bool Check()
    {
        return _agent.Spell.HasCanCastSpellForSpellMask(SpellMask.DEFENSE);
    }
}

public class BTP_HasRecoverSkill : BTPrecondition
{
    public BTP_HasRecoverSkill()
    {

    }
    public override bool Check()
    {
        return _agent.Spell.HasCanCastSpellForSpellMask(SpellMask.RECOVER);
    }
}

public class BTP_HasPromptDefenseSkill : BTPrecondition
{
    public BTP_HasPromptDefenseSkill()
    {

    }
    public override bool Check()
    {
        return _agent.Spell.HasCanPromptSpellForSpellMask(SpellMask.DEFENSE);
    }
}

public class BTP_HasPromptRecoverSkill : BTPrecondition
{
    public BTP_HasPromptRecoverSkill()
    {

    }
    public override bool Check()
    {
        return _agent.Spell.HasCanPromptSpellForSpellMask(SpellMask.RECOVER);
    }
}

public class BTP_HasAnemiaHero : BTPrecondition
{
    public BTP_HasAnemiaHero()
    {

    }
    public override bool Check()
    {
        return _agent.HasAnemiaHero();
    }
}

public class BTP_CastingDefenseSpell : BTPrecondition
{
    public BTP_CastingDefenseSpell()
    {

    }
    public override bool Check()
    {
        return _agent.Spell.CastingSpellType(SpellMask.DEFENSE);
    }
}

public class BTP_CastingDamageSpell : BTPrecondition
{
    public BTP_CastingDamageSpell()
    {

    }
    public override bool Check()
    {
        return _agent.Spell.CastingSpellType(SpellMask.DAMAGE);
    }
}

public class BTP_NoAttackCanMove : BTPrecondition
{
    public BTP_NoAttackCanMove()
    {

    }
    public override bool Check()
    {
        // Both DIS_PHYSICS_ATTACK and DIS_MAGIC_ATTACK1 must be set; having only one of them
        // returns false.
        if(_agent.Self.HasState(ActionState.DIS_PHYSICS_ATTACK) && _agent.Self.HasState(ActionState.DIS_MAGIC_ATTACK1))
        {
            return true;
        }
        return false;
    }
}

public class BTP_HasRADIATE_DMG : BTPrecondition
{
    public BTP_HasRADIATE_DMG()
    {

    }
    public override bool Check()
    {
        if (_agent.Self.HasStateEx(ActionStateEx.RADIATE_DMG))
        {
            return true;
        }
        return false;
    }
}

public class BTP_HasWudi : BTPrecondition
{
    public BTP_HasWudi()
    {

    }
    public override bool Check()
    {
        return _agent.IsWudi();
    }
}

public class BTP_TargetIsHero : BTPrecondition
{
    public BTP_TargetIsHero()
    {

    }
    public override bool Check()
    {
        // With no auto target every target-type test fails.
        if (_agent.AutoTarget == null)
            return false;

        return _agent.AutoTarget.IsHero();
    }
}

public class BTP_TargetIsSoldier : BTPrecondition
{
    public BTP_TargetIsSoldier()
    {

    }
    public override bool Check()
    {
        if (_agent.AutoTarget == null)
            return false;

        return _agent.AutoTarget.IsSoldier();
    }
}

public class BTP_TargetIsBuilding : BTPrecondition
{
    public BTP_TargetIsBuilding()
    {

    }
    public override bool Check()
    {
        if (_agent.AutoTarget == null)
            return false;

        return _agent.AutoTarget.IsBuilding();
    }
}

public class BTP_NOFriendSoldierAndBuilding : BTPrecondition
{
    public BTP_NOFriendSoldierAndBuilding()
    {

    }
    public override bool Check()
    {
        // True only when the area's friendly building count and soldier count add up to zero.
        return   (_agent.AreaInfo.bulidingFriendCount + _agent.AreaInfo.sodiersFriendCount) == 0;
    }
}
/// <summary>
/// 目标是脆弱
/// </summary>
public class BTP_TargetIsAeemia : BTPrecondition
{
    public BTP_TargetIsAeemia()
    {

    }
    public override bool Check()
    {
        if (_agent.AutoTarget == null)
            return false;

        // The target counts as weak when its HP is below PhysicsAttack plus twice MagicAttack. For
        // example, with 100 physics and 40 magic the threshold is 180, so a target with 150 HP
        // passes.
        return _agent.AutoTarget.Property.HP < _agent.Self.Property.PhysicsAttack+ _agent.Self.Property.MagicAttack*2;
    }
}

public class BTP_TargetIsNoAeemia : BTPrecondition
{
    public BTP_TargetIsNoAeemia()
    {

    }
    public override bool Check()
    {
        // With no target this reports true. It uses a strict greater-than, so a target whose HP
        // equals the threshold (180 in the example above) fails both this and BTP_TargetIsAeemia.
        if (_agent.AutoTarget == null)
            return true;

        return _agent.AutoTarget.Property.HP > _agent.Self.Property.PhysicsAttack + _agent.Self.Property.MagicAttack * 2;
    }
}


public class BTP_NoFriendSoldier : BTPrecondition
{
    public BTP_NoFriendSoldier()
    {

    }
    public override bool Check()
    {
        return _agent.AreaInfo.FriendSoldierList.Size == 0;
    }
}

public class BTP_HasFriendSoldier : BTPrecondition
{
    public BTP_HasFriendSoldier()
    {

    }
    public override bool Check()
    {
        return _agent.AreaInfo.FriendSoldierList.Size > 0;
    }
}



public class BTP_NoAttackCheck : BTPrecondition
{
    public BTP_NoAttackCheck()
    {

    }
    public override bool Check()
    {
        // Tests the same thing as BTP_HasFriendSoldier: at least one entry in FriendSoldierList.
        return _agent.AreaInfo.FriendSoldierList.Size > 0;
    }
}

public class BTP_EnterDangerRange : BTPrecondition
{
    public BTP_EnterDangerRange()
    {

    }
    public override bool Check()
    {
        // 不是远程.不用考虑
        if (_agent.IsRangeAttacker() == false)
            return false;

        // Only ranged attackers get here; it then asks the agent whether any enemy hero has
        // entered its danger range.
        return _agent.HasEnemyHeroEneterDangerRange();
    }
}


public class BTP_TargetEnterDangerRange : BTPrecondition
{
    public BTP_TargetEnterDangerRange()
    {

    }
    public override bool Check()
    {

        // 不是远程.不用考虑
        if (_agent.IsRangeAttacker() == false)
            return false;

        if (_agent.AutoTarget == null)
            return false;

        // Measures the distance from the agent to its current auto target.
        int dist = _agent.Self.GetDistance(_agent.AutoTarget);
        // The danger radius is half the physics attack distance, using integer division. For
        // example, with a distance of 600 the radius is 300, so a target at 300 passes and one at
        // 301 fails.
        if (dist > _agent.Self.Property.PhysicsAttackDist / 2)
            return false;
        return true;
    }
}

/// <summary>
/// 建筑在角色面前
/// </summary>
public class BTP_IsInFront : BTPrecondition
{
    public BTP_IsInFront()
    {

    }
    public override bool Check()
    {
        // With no building found in front, the condition passes by default.
        GameUnit entity = _agent.GetFrontBuilding();
        if(entity == null)
        {
            return true;
        }

        ViInt3 dir;
        ViGeographicObject.RotateY(_agent.Self.Yaw, out dir);
        // Takes the dot product of the facing vector derived from Yaw with the offset to the
        // building. A positive result means the building lies ahead of the agent; exactly sideways
        // (0) or behind counts as not in front.
        int result = ViInt3.Dot(dir, entity.Position - _agent.Self.Position);
        if(result >0)
        {
            return true;
        }
        return false;
    }
}



public class BTP_Attack_End : BTPrecondition
{
    public BTP_Attack_End()
    {

    }
    public override bool Check()
    {
        // Reads the MoveAttack flag on the agent's Date; BTP_Attack_Ready is its negation.
        if (_agent.Date.MoveAttack)
        {
            return true;
        }
        return false;
    }
}
public class BTP_Attack_Ready : BTPrecondition
{
    public BTP_Attack_Ready()
    {

    }
    public override bool Check()
    {
        if (_agent.Date.MoveAttack == false)
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// 是否有敌方建筑范围
/// </summary>
public class BTP_HasAreaAura : BTPrecondition
{
    public BTP_HasAreaAura()
    {

    }
    public override bool Check()
    {
        // Passes when AreaInfo holds at least one area aura.
        return _agent.AreaInfo.AreaAuraList.Count > 0;
    }
}

public class BTP_IsNotFullHP : BTPrecondition
{
    public BTP_IsNotFullHP()
    {

    }
    public override bool Check()
    {
        // HPPercent below 1 means HP is not full.
        return _agent.HPPercent < 1L;
    }
}

public class BTP_HasEnemyOutBuilding : BTPrecondition
{
    public BTP_HasEnemyOutBuilding()
    {

    }
    public override bool Check()
    {
        // Passes when FindOutBuildingEntity returns an entity; BTP_NoEnemyOutBuilding passes when
        // it returns null.
        GameUnit entity = _agent.FindOutBuildingEntity();
        return entity!= null;
    }
}

public class BTP_NoEnemyOutBuilding : BTPrecondition
{
    public BTP_NoEnemyOutBuilding()
    {

    }
    public override bool Check()
    {
        GameUnit entity = _agent.FindOutBuildingEntity();
        return entity == null;
    }
}
