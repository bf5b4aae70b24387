/*
 * Holds a passive spell handle and several active spell handles, all built on
 * SpellHandleInterface. The passive (_BD) runs a detector around the caster. Enemies that come
 * into range raise a weighted stack count (heroes 4, others 1), which becomes physical attack,
 * physical defence and magic defence. The number of units in range sets the level of a globe
 * effect. The passive also keeps a timed empowered attack: OnUpdate grants it, and an ATTACK event
 * while empowered spends it and re-arms the timer. The active handles pick targets through
 * SpellSelector or an express and apply hit and aura effects; _2 charges and knocks back enemies
 * on its path, and _3 waits 3000 ms before casting spell 3 toward the nearest selected unit.
 */
using System;

public class SpellHandle_AiRenZhanShi_BD : SpellHandleInterface
{
    /// <summary>
    /// Delay before the empowered attack returns, read from the Span misc value with 1000 as the
    /// default.
    /// </summary>
    private int _span;
    /// <summary>
    /// Counts units currently in range whatever their type; it drives only the globe effect level.
    /// </summary>
    private int _refEntityCount;
    /// <summary>
    /// Weighted stack count (hero 4, other 1); _refPreCount holds the value already applied to
    /// properties, so UpdateAttribute applies only the difference.
    /// </summary>
    private int _refCount;
    private int _refPreCount;

    private AuraInterface _attackAura;
    private AuraInterface _globeAura;

    private EffectInterface _globeEffect;

    private EventNode _attackCritiaclNode;
    private EventNode _emergeNode;
    private EventNode _vanishNode;

    private FreeDetector _detector;
    private ViTimeNode1 _timeNode = new ViTimeNode1();
    private LogicLodTickNode _tickNode = new LogicLodTickNode();

    public SpellHandle_AiRenZhanShi_BD()
        : base()
    {

    }

    public override void Destroy()
    {
        End();
    }

    public override void OnStart()
    {
        CreateDetector();

        // The globe aura is attached first so OnAuraUpdate can later read its effect.
        _globeAura = AttachAuraEffect(Caster, 0, 0);
        GetMiscValue("Span", ref _span, 1000);
        LogicTimer.Instance.SetTime(_timeNode, _span, OnUpdate);

        _tickNode.SetSpan(1000);
        _tickNode.Attach(OnAuraUpdate);

        _attackCritiaclNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnAttackCallback));
        Caster.EventHandler.Register(GameEvent.E.ATTACK, _attackCritiaclNode);
    }

    public override void OnEnd()
    {
        _timeNode.Detach();
        _tickNode.Detach();
        _emergeNode.Detach();
        _vanishNode.Detach();
        _attackCritiaclNode.Detach();
        _detector.Detach();
        // Zeroing both counts makes UpdateAttribute apply -_refPreCount*1000, removing the whole
        // bonus; with 6 stacks applied, each property loses 6000.
        _refCount = 0;
        _refEntityCount = 0;
        UpdateAttribute();

        if (_globeAura != null)
        {
            _globeAura.End();
        }
    }

    /// <summary>
    /// The first tick only caches the globe aura's effect and sets no level. Later ticks map units
    /// in range to a level: 0 gives 0, 1 to 2 give 1, 3 to 4 give 2, and 5 or more give 3.
    /// </summary>
    private void OnAuraUpdate(int deltaTime)
    {
        if (_globeEffect == null)
        {
            _globeEffect = _globeAura.AuraEffect;
            return;
        }
        if (_refEntityCount < 1)
            _globeEffect.SetLevel(0);
        else if (_refEntityCount < 3)
            _globeEffect.SetLevel(1);
        else if (_refEntityCount < 5)
            _globeEffect.SetLevel(2);
        else if (_refEntityCount >= 5)
            _globeEffect.SetLevel(3);
    }

    /// <summary>
    /// Grants the state only when it is missing, so a timer firing while already empowered adds no
    /// second aura or skin change.
    /// </summary>
    private void OnUpdate(ViTimeNodeInterface node)
    {
        if (!Caster.HasStateEx(ActionStateEx.ATTACK_STRENGTH))
        {
            Caster.AddStateEx(ActionStateEx.ATTACK_STRENGTH);
            _attackAura = AttachAuraEffect(Caster, 0, 2);

            Caster.PhysicsSpell.ChangeAttackSkin(1);
        }
    }

    /// <summary>
    /// Only an attack made while empowered spends the state. The aura ends, the skin reverts, the
    /// state clears, the target gets aura 1 and hit 0, and the timer is re-armed so the state
    /// returns after _span.
    /// </summary>
    private void OnAttackCallback(EventParam param)
    {
        if (Caster.HasStateEx(ActionStateEx.ATTACK_STRENGTH))
        {
            _attackAura.End();
            Caster.PhysicsSpell.ChangeAttackSkin(0);
            Caster.DelStateEx(ActionStateEx.ATTACK_STRENGTH);

            // The event parameter is cast to AttackEventParam to read the target ID; a null lookup
            // skips only the target effects.
            int entityID = ((AttackEventParam)param).TargetID;
            GameUnit entity = EntityManage.Instance.GetEntity(entityID);
            if (entity != null)
            {
                AttachAuraEffect(entity, 0, 1);
                AttachHitEffect(entity, 0, 0);
            }
            LogicTimer.Instance.SetTime(_timeNode, _span, OnUpdate);
        }
    }

    /// <summary>
    /// Applies only the change since the last call, times 1000, to three properties; with _refCount
    /// 6 after 2 applied, each gains 4000 and 6 is recorded.
    /// </summary>
    private void UpdateAttribute()
    {
        Caster.ModifyProperty(EntityPropertyDef.PhysicsAtk1, (_refCount - _refPreCount) * 1000);
        Caster.ModifyProperty(EntityPropertyDef.PhysicsDef1, (_refCount - _refPreCount) * 1000);
        Caster.ModifyProperty(EntityPropertyDef.MagicDef2, (_refCount - _refPreCount) * 1000);

        _refPreCount = _refCount;
    }

    private void CreateDetector()
    {
        // Watches enemies other than buildings around the caster and follows its position; event 0
        // reports arrivals and event 1 departures.
        _detector = DetectorCreator.GetDetector(8000, 0, RalationMask.ALL_ENEMY_NOT_BUILDING, Caster, Caster.PosProvider);
        _emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnEmergeCallback));
        _vanishNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnVanishCallback));

        _detector.EventHandler.Register(0, _emergeNode);
        _detector.EventHandler.Register(1, _vanishNode);

        _detector.Start(LogicTimer.Instance.Timer, 500);
    }
    private void OnEmergeCallback(EventParam ep)
    {
        // Advances before using each node. One hero and two non-hero units raise _refCount by 6
        // and _refEntityCount by 3, then one UpdateAttribute applies the whole batch.
        var emergeList = _detector.EmergeEntities;
        emergeList.BeginIterator();
        while (!emergeList.IsEnd())
        {
            var m = emergeList.CurrentNode;
            emergeList.Next();

            var entity = m.Data.Entity as GameUnit;
            if (entity.IsHero())
            {
                _refCount += 4;
            }
            else
            {
                _refCount++;
            }
            _refEntityCount++;
        }
        UpdateAttribute();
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
            if (entity.IsHero())
            {
                _refCount -= 4;
            }
            else
            {
                _refCount--;
            }
            _refEntityCount--;
        }
        // The floor keeps the applied bonus from turning negative when departures subtract more
        // than was added.
        _refCount = ViMathDefine.Max(0, _refCount);
        UpdateAttribute();
    }
}
/// <summary>
/// An instant strike: UpdateEntities fills SpellSelector from the caster and its yaw. A lone target
/// gets hit effect 1, each of several targets gets hit effect 0, and every target gets aura 0.
/// </summary>
public class SpellHandle_AiRenZhanShi_1 : SpellHandleInterface
{
    public SpellHandle_AiRenZhanShi_1()
        : base()
    {

    }

    public override void Destroy()
    {

    }
    public override void OnStart()
    {
        OnHit();
    }
    public override void OnEnd()
    {

    }

    private void OnHit()
    {
        UpdateEntities(0, Caster.Yaw, Caster);

        if (SpellSelector.EntityCount == 1)
        {
            var entity = SpellSelector.GetEntity(0);
            AttachHitEffect(entity, 0, 1);
            AttachAuraEffect(entity, 0, 0);
        }
        else
        {
            for (int i = 0; i < SpellSelector.EntityCount; i++)
            {
                var entity = SpellSelector.GetEntity(i);
                AttachHitEffect(entity, 0, 0);
                AttachAuraEffect(entity, 0, 0);
            }
        }
    }
}
/// <summary>
/// A charge: the caster dashes Distance along the aim direction and the spell ends after the travel
/// time. Meanwhile a detector that follows the caster hits and pushes enemies it meets.
/// </summary>
public class SpellHandle_AiRenZhanShi_2 : SpellHandleInterface
{
    private int _distance;
    private int _speed;
    private ViInt3 _dir;
    private AuraInterface _chargeAura;
    private EventNode _emergeNode;
    private FreeDetector _detector;
    private ViTimeNode1 _timeNode = new ViTimeNode1();
    public SpellHandle_AiRenZhanShi_2()
        : base()
    {

    }

    public override void Destroy()
    {

    }

    public override void OnStart()
    {
        GetMiscValue("Distance", ref _distance, 1000);
        GetMiscValue("Speed", ref _speed, 1000);
        // Kept in a field because OnEmerge pushes enemies along it.
        _dir = ApplyTarget.Position - Caster.Position;
        _dir.Normalize();
        var yaw = ViGeographicObject.AngleInt(_dir);

        var position = Caster.Position + ViIntMath.Divide(_dir, (long)_distance, 1000L);
        // Travel time is _distance * 1000 / _speed, so Distance 3000 and Speed 1500 give 2000; the
        // same span drives both the charge and the timer that ends the spell.
        var span = (int)ViIntMath.Divide(_distance * 1000L, (long)_speed);
        Caster.Charge(position, yaw, span);

        _chargeAura = AttachAuraEffect(Caster, 0, 0);

        CreateDetector();
        LogicTimer.Instance.SetTime(_timeNode, span, OnSpellEnd);
    }

    public override void OnEnd()
    {
        _detector.Update();
        _detector.Detach();
        if (_chargeAura != null)
        {
            _chargeAura.End();
        }

        _timeNode.Detach();
    }

    private void OnSpellEnd(ViTimeNodeInterface node)
    {
        End();
    }

    private void OnEmerge(EventParam param)
    {
        var list = _detector.EmergeEntities;
        list.BeginIterator();
        while (!list.IsEnd())
        {
            var m = list.CurrentNode;
            list.Next();

            var entity = m.Data.Entity as GameUnit;
            AttachHitEffect(entity, 0, 1);
            // Each enemy is blown toward its own position plus _dir, which is along the charge
            // direction, and keeps its yaw.
            entity.BlowUp(entity.Position + _dir, entity.Yaw, 1000, 0);
        }
    }

    private void CreateDetector()
    {
        _detector = DetectorCreator.GetDetector(500, 750, 0, RalationMask.ALL_ENEMY_NOT_BUILDING, Caster, Caster.PosProvider);
        _emergeNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnEmerge));

        _detector.EventHandler.Register(0, _emergeNode);
        _detector.Start(LogicTimer.Instance.Timer, 100);
    }
}
/// <summary>
/// Channels for 3000 ms with _rotateAura on the caster. A caster DEATH event ends it early;
/// otherwise the timer casts spell 3 and then ends.
/// </summary>
public class SpellHandle_AiRenZhanShi_3 : SpellHandleInterface
{
    private EventNode _deathNode;
    private AuraInterface _rotateAura;
    private ViTimeNode1 _timeNode = new ViTimeNode1();
    public SpellHandle_AiRenZhanShi_3()
        : base()
    {

    }

    public override void Destroy()
    {

    }
    public override void OnStart()
    {
        OnSpellFirst();
    }
    public override void OnEnd()
    {
        _timeNode.Detach();
        if (_rotateAura != null)
        {
            _rotateAura.End();
        }
        _deathNode.Detach();
    }

    private void OnSpellFirst()
    {
        _deathNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDeathCallback));
        Caster.EventHandler.Register(GameEvent.E.DEATH, _deathNode);
        _rotateAura = this.AttachAuraEffect(Caster, 0, 0);
        LogicTimer.Instance.SetTime(_timeNode, 3000, OnSpellEnd);
    }

    private void OnSpellEnd(ViTimeNodeInterface node)
    {
        UpdateEntities(2, 0, Caster);

        // Aims at the nearest selected unit, or keeps the caster's yaw when none was selected.
        GameUnit entity = TargetSelector.GetNearestEntity(SpellSelector.EntityList, Caster, null);
        int angle = 0;
        if (entity == null)
            angle = Caster.Yaw;
        else
        {
            ViInt3 dir = entity.Position - Caster.Position;
            dir.Normalize();
            angle = ViGeographicObject.AngleInt(dir);
        }

        Caster.OnSpell_NetWork(3, angle);
        End();
    }

    private void OnDeathCallback(EventParam ep)
    {
        End();
    }
}
/// <summary>
/// Launches express 100441 from a point 8 direction units ahead of the caster toward ApplyTarget.
/// The express uses half the slot area's max range as its radius, and the handle ends right after
/// creating it.
/// </summary>
public class SpellHandle_AiRenZhanShi_3_2 : SpellHandleInterface
{
    public SpellHandle_AiRenZhanShi_3_2()
        : base()
    {

    }

    public override void Destroy()
    {

    }
    public override void OnStart()
    {
        OnSpellSecond();
    }
    public override void OnEnd()
    {

    }

    private void OnSpellSecond()
    {
        ViInt3 dir = ApplyTarget.Position - Caster.Position;
        dir.Normalize();
        ViInt3 pos = Caster.Position + dir * 8; //生成点

        ExpressControllor express = ExpressManager.Instance.Create(100441, Caster, new ViSimpleProvider<ViInt3>(pos), 10000, RalationMask.ALL_ENEMY_NOT_BUILDING, 500, Slot.GetArea().MaxRange >> 1);
        express.OnHitCallback = OnHitCallback;
        End();
    }

    /// <summary>
    /// Every unit hit gets hit effect 10040401 and hit 0; a hero also gets aura 0 and destroys the
    /// express.
    /// </summary>
    private void OnHitCallback(GameUnit entity, ExpressControllor express)
    {
        entity.EntityControllor.CreateHitEffect(10040401);
        AttachHitEffect(entity, 0, 0);

        if (entity.IsHero())
        {
            AttachAuraEffect(entity, 0, 0);

            express.SpellDestroy();
        }
    }
}
