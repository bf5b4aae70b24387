/*
 * Holds three SiShen spell handles. The passive DuoHun pairs a timed empowered attack with soul
 * stacks. Its detector registers a DEATH listener on every enemy that comes near, and each death
 * close enough to a living caster adds physical attack and HP scaled by the kind of unit. The
 * attack bonus is recalculated on level change and halved when the caster dies. SiWangGouLian
 * throws a hook as an express: a hit charges the caster toward the target, a miss reels the link
 * back, and SWOON holds the caster until the spell ends. YouHunManBu attaches two auras to the
 * caster.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 被动技能, 掠魂
/// </summary>
public class SpellHandle_SiShen_DuoHun : SpellHandleInterface
{
    private int _span;
    private int _atkAddValue;   // 增加的攻击力值
    /// <summary>
    /// Soul stacks: 1 per soldier or monster and 3 per hero; this count also sets the attack bonus
    /// on level change.
    /// </summary>
    private int _refCount;
    private AuraInterface _attackAura;

    private EventNode _attackCritiaclNode;
    private EventNode _deadNode;
    private Int32PropertyNotifier _notifierLevel;

    private EventNode _emergeNode;
    private EventNode _vanishNode;
    private FreeDetector _detector;
    /// <summary>
    /// One DEATH listener node per enemy ID, allocated on first arrival and reused if that enemy
    /// returns; OnEnd detaches and frees them all.
    /// </summary>
    private Dictionary<int, EventNode> _deathEventDict = new Dictionary<int, EventNode>();
    private ViTimeNode1 _timeNode = new ViTimeNode1();
    public SpellHandle_SiShen_DuoHun()
        : base()
    {

    }

    /// <summary>
    /// Runs the base cleanup, then OnEnd, which releases the timer, detector, listeners and level
    /// notifier.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        OnEnd();
    }

    public override void OnStart()
    {
        GetMiscValue("Span", ref _span, 1000);
        LogicTimer.Instance.SetTime(_timeNode, _span, OnUpdate);

        _attackCritiaclNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnAttackCallback));
        Caster.EventHandler.Register(GameEvent.E.ATTACK, _attackCritiaclNode);

        _deadNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnCasterDeadCallback));
        Caster.EventHandler.Register(GameEvent.E.DEATH, _deadNode);

        // Level changes call NotifierLevelCallback so the bonus follows the new base attack.
        _notifierLevel = new Int32PropertyNotifier(false, NotifierLevelCallback);
        Caster.Property._level.Register(_notifierLevel);

        CreateDetector();
    }
    public override void OnEnd()
    {
        if (_attackAura != null)
        {
            _attackAura.End();
        }
        _timeNode.Detach();

        _detector.Destroy();
        foreach (EventNode deathNode in _deathEventDict.Values)
        {
            EventNode n = deathNode;
            n.Detach();
            EventNodeMaker.DeAlloc(ref n);
        }
        _deathEventDict.Clear();

        _notifierLevel.Detach();

        EventNodeMaker.DeAlloc(ref _attackCritiaclNode);
        EventNodeMaker.DeAlloc(ref _deadNode);
        EventNodeMaker.DeAlloc(ref _emergeNode);
        EventNodeMaker.DeAlloc(ref _vanishNode);
    }

    private void OnUpdate(ViTimeNodeInterface node)
    {
        if (!Caster.HasStateEx(ActionStateEx.ATTACK_STRENGTH))
        {
            Caster.AddStateEx(ActionStateEx.ATTACK_STRENGTH);
            _attackAura = AttachAuraEffect(Caster, 0, 0);
            Caster.PhysicsSpell.ChangeAttackSkin(1);
        }
    }
    private void OnAttackCallback(EventParam param)
    {
        if (Caster.HasStateEx(ActionStateEx.ATTACK_STRENGTH))
        {
            _attackAura.End();
            Caster.PhysicsSpell.ChangeAttackSkin(0);
            Caster.DelStateEx(ActionStateEx.ATTACK_STRENGTH);
            // Re-arming after the empowered hit brings the state back after _span.
            LogicTimer.Instance.SetTime(_timeNode, _span, OnUpdate);
        }
    }
    private void OnDeathCallback(EventParam ep)
    {
        // Deaths that happen while the caster is dead give nothing.
        if (Caster.IsDead())
        {
            return;
        }

        DeathEventParam param = ep as DeathEventParam;
        GameUnit entity = param.Self;
        long distance = ViMath2D.Length2(Caster.Position, entity.Position);
        // The distance is compared with 80*80*10000 = 64,000,000, the square of 8000, which
        // matches the detector's 8000.
        if (distance > 80 * 80 * 10000)
        {
            return;
        }

        if (GameUnit.IsAlive(entity))
        {
            EffectInterface its = entity.EntityControllor.CreateTravelEffect(100311, Caster, 10000);
            its.EndDestroy();
        }

        // The cap is checked before adding, so stacks can pass 25: at 25, a hero death lifts them
        // to 28.
        if (_refCount > 25)
        {
            return;
        }

        int maxHp = Caster.Property.MaxHP;
        int physicsAtk0 = Caster.Property._physicsAtk0.Value;

        int multiNum = 0;
        // A unit that is none of soldier, monster or hero leaves multiNum at 0 and adds no stacks
        // or bonus.
        if (entity.IsSoldier() || entity.IsMonster())
        {
            multiNum = 1;
            _refCount++;
        }
        else if (entity.IsHero())
        {
            multiNum = 3;
            _refCount += 3;
        }

        // The attack gain is recorded in _atkAddValue, but the HP gain is applied directly and not
        // recorded.
        int atkValue = (int)ViInt.Convert(physicsAtk0 * multiNum);
        int hp = (int)ViInt.Convert(maxHp * multiNum);
        _atkAddValue += atkValue;
        Caster.ModifyProperty(EntityPropertyDef.PhysicsAtk1, atkValue);
        Caster.ModifyProperty(EntityPropertyDef.HP, hp);
    }
    private void OnCasterDeadCallback(EventParam ep)
    {
        // Integer halving turns 7 stacks into 3; detaching the node means only the first caster
        // death halves them.
        _refCount /= 2;
        UpdateAttribute();
        _deadNode.Detach();
    }

    private void UpdateAttribute()
    {
        // Halves the recorded bonus and subtracts the new half, leaving that half applied: a 1000
        // bonus is recorded as 500, and 500 is removed.
        _atkAddValue = _atkAddValue >> 1;
        Caster.ModifyProperty(EntityPropertyDef.PhysicsAtk1, -_atkAddValue);
    }

    private void NotifierLevelCallback(int oldValue, int newValue)
    {
        // Removes the whole recorded bonus, then reapplies stacks times the current base attack,
        // so _atkAddValue again equals what is applied.
        Caster.ModifyProperty(EntityPropertyDef.PhysicsAtk1, -_atkAddValue);

        int physicsAtk0 = Caster.Property._physicsAtk0.Value;
        _atkAddValue = (int)ViInt.Convert(physicsAtk0 * _refCount);
        Caster.ModifyProperty(EntityPropertyDef.PhysicsAtk1, _atkAddValue);
    }

    private void CreateDetector()
    {
        _detector = DetectorCreator.GetDetector(8000, 0, RalationMask.ALL_ENEMY_NOT_BUILDING, Caster, Caster.PosProvider);
        _emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnEmergeCallback));
        _vanishNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnVanishCallback));

        _detector.EventHandler.Register(0, _emergeNode);
        _detector.EventHandler.Register(1, _vanishNode);

        _detector.Start(LogicTimer.Instance.Timer, 500);
    }
    private void OnEmergeCallback(EventParam ep)
    {
        var emergeList = _detector.EmergeEntities;
        emergeList.BeginIterator();
        while (!emergeList.IsEnd())
        {
            var m = emergeList.CurrentNode;
            emergeList.Next();

            var entity = m.Data.Entity as GameUnit;
            EventNode node = null;
            // Reusing the stored node avoids allocating a second listener for an enemy that leaves
            // and comes back.
            if (!_deathEventDict.ContainsKey(entity.ID))
            {
                node = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDeathCallback));
                _deathEventDict.Add(entity.ID, node);
            }
            else
            {
                node = _deathEventDict[entity.ID];
            }

            entity.EventHandler.Register(GameEvent.E.DEATH, node);
        }
    }
    private void OnVanishCallback(EventParam ep)
    {
        var vanishList = _detector.VanishEntities;
        vanishList.BeginIterator();
        while (!vanishList.IsEnd())
        {
            var m = vanishList.CurrentNode;
            vanishList.Next();

            var entity = m.Data.Entity as GameUnit;
            if (_deathEventDict.ContainsKey(entity.ID))
            {
                // Only detaches the node; it stays in the dictionary for reuse and for OnEnd to
                // free.
                _deathEventDict[entity.ID].Detach();
            }
        }
    }
}
/// <summary>
/// 释放技能，死亡勾链
/// </summary>
public class SpellHandle_SiShen_SiWangGouLian : SpellHandleInterface
{
    /// <summary>
    /// Hook flight time, _length * 1000 / _castSpeed, which is also the reel-back time after a
    /// miss.
    /// </summary>
    private int _duration;
    private int _castSpeed = 1000;
    private int _moveSpeed = 1000;
    private int _length = 1000;
    private int _width = 1000;
    private ExpressControllor _express;
    private EffectInterface _skill01_LEffect;
    private EffectInterface _skill01_S_BEffect;
    private EffectInterface _effect;
    private EffectInterface _endAttactEffect;
    private GameUnit _target;
    /// <summary>
    /// Counts the SWOON states this handle added so OnEnd can remove each one.
    /// </summary>
    private int _swoonCount;
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    public SpellHandle_SiShen_SiWangGouLian()
        : base()
    {

    }
    public override void Destroy()
    {
        base.Destroy();
    }
    public override void OnStart()
    {
        GetMiscValue("CastSpeed", ref _castSpeed, 1000);
        GetMiscValue("MoveSpeed", ref _moveSpeed, 1000);
        GetMiscValue("Length", ref _length, 1000);
        GetMiscValue("Width", ref _width, 1000);
        OnHit();
    }
    public override void OnEnd()
    {
        if (_effect != null)
            _effect.End();

        if (_skill01_LEffect != null)
            _skill01_LEffect.End();

        if (_skill01_S_BEffect != null)
            _skill01_S_BEffect.End();

        if (_endAttactEffect != null)
            _endAttactEffect.End();

        _timeNode.Detach();

        // Removes one SWOON per count; a hook that hits adds two, one in OnHit and one in
        // OnEndHitCallback.
        for (; _swoonCount > 0; _swoonCount--)
        {
            Caster.DelState(ActionState.SWOON);
        }
    }

    private void OnHit()
    {
        // The caster is put in SWOON for the whole hook; OnEnd clears every SWOON added here.
        Caster.AddState(ActionState.SWOON);
        _swoonCount++;
        ViInt3 dir = ApplyTarget.Position - Caster.Position;
        dir.Normalize();
        int angle = ViGeographicObject.AngleInt(dir);
        var provider = SpellHelper.GetSpellProvider(Caster.Position, angle, _length);
        // With Length 2000 and CastSpeed 4000 this gives 500.
        _duration = ViIntMath.Divide(_length * 1000, _castSpeed);
        _effect = Caster.EntityControllor.CreateLinkEffect(Info.ID, provider, _duration);
        _express = ExpressManager.Instance.Create(0, Caster, provider, _castSpeed, RalationMask.ALL_ENEMY_NOT_BUILDING, 300, _width >> 1);  //补偿300ms
        _express.OnHitCallback = OnHitCallback;
        _express.OnMissCallback = OnMissCallback;

        _skill01_S_BEffect = Caster.EntityControllor.CreateSkillEffect(100321, Caster);
    }

    private void OnHitCallback(GameUnit entity, ExpressControllor express)
    {
        OnStartHitCallback(entity);
    }
    private void OnMissCallback(GameUnit entity, ExpressControllor express)
    {
        // A miss reels the link back and waits the same flight time; _target stays null, so
        // OnEndHitCallback goes straight to OnSpellEnd.
        _effect.ReBack();
        LogicTimer.Instance.SetTime(_timeNode, _duration, OnEndHitCallback);
    }
    private void OnStartHitCallback(GameUnit entity)
    {
        // The express is destroyed on its first hit, so only one target is hooked.
        _express.SpellDestroy();
        _target = entity;

        ViInt3 dest;
        dest = new ViInt3();
        // Pick fills dest from the caster toward the target. The charge time is that distance *
        // 1000 / _moveSpeed, so 3000 at MoveSpeed 1500 gives 2000.
        SpaceControllor.CurrentSpace.Navigator.Pick(Caster.Position, entity.Position, ref dest);
        int length = ViMath2D.Length(Caster.Position, dest);
        int span = (int)ViIntMath.Divide(length * 1000, _moveSpeed);
        ViInt3 dir = entity.Position - Caster.Position;
        dir.Normalize();
        // The caster charges slightly past dest along the target direction and keeps its yaw.
        Caster.ChargeMovable(dest + dir * 3, Caster.Yaw, span);
        _skill01_LEffect = Caster.EntityControllor.CreateSkillEffect(100323, Caster);

        LogicTimer.Instance.SetTime(_timeNode, span, OnEndHitCallback);
        AttachHitEffect(entity, 0, 0);
        AttachAuraEffect(entity, 0, 0);
    }
    private void OnEndHitCallback(ViTimeNodeInterface node)
    {
        if (_effect != null)
        {
            _effect.End();
        }

        // After a hit, the caster takes a second SWOON for a 500 ms end-attack window before End;
        // after a miss, the spell ends at once.
        if (_target != null)
        {
            _endAttactEffect = Caster.EntityControllor.CreateSkillEffect(100322, Caster);
            Caster.AddState(ActionState.SWOON);
            _swoonCount++;
            LogicTimer.Instance.SetTime(_timeNode, 500, OnSpellEnd);
            AttachHitEffect(_target, 0, 1);
        }
        else
        {
            OnSpellEnd(null);
        }
    }
    private void OnSpellEnd(ViTimeNodeInterface node)
    {
        End();
    }

}
/// <summary>
/// 释放技能，游魂漫步
/// </summary>
public class SpellHandle_SiShen_YouHunManBu : SpellHandleInterface
{
    public SpellHandle_SiShen_YouHunManBu()
        : base()
    {

    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void OnStart()
    {
        // Neither aura is stored, so OnEnd has nothing to end.
        AttachAuraEffect(Caster, 0, 1);
        AttachAuraEffect(Caster, 0, 0);
    }
    public override void OnEnd()
    {
    }
}
