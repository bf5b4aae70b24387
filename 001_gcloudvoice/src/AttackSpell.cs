/*
 * Runs a unit's normal attack as a spell cycle driven by SpellInterface. OnSpell takes the current
 * attack from the AttackContain, sets its cast timings, plays the swing, sends ATTACK and advances
 * the container. OnCast deals area damage, launches projectiles or hits the target directly, then
 * sends ATTACK_DMG_CALL with the same event object. OnEnd sends ATTACK_END_CALL and starts another
 * swing when the unit keeps attacking. The _info chosen in OnSpell is what OnCast and the hit
 * callback read.
 */
using UnityEngine;


public class AttackSpell : SpellInterface
{
    private AttackStruct _info = null;
    private AttackContain _contain = new AttackContain();

    /// <summary>
    /// One list reused by every DoAreaDamage call, cleared at its start.
    /// </summary>
    private ViEntityList _entityList = new ViEntityList(30);
    /// <summary>
    /// One event object shared by ATTACK and ATTACK_DMG_CALL; OnSpell fills it and OnCast sends it
    /// again, so both events carry the same target ID and attack index.
    /// </summary>
    private AttackEventParam _valueEvent = new AttackEventParam(0, 0);

    public AttackSpell() : base()
    {

    }

    public void Init(GameUnit entity, AttackSkinStruct skin)
    {
        // The container is prepared from the skin before the base Init runs.
        _contain.Init(skin);

        base.Init(entity);
    }

    public void Reset()
    {
        _contain.Reset();
    }

    public override void End()
    {
        this.Clear();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    protected override void OnCancel()
    {
        this.Clear();

        SpellEntity.EntityControllor.SetAnimWeight(AnimationDef.Idle, 0.2f);
    }

    #region 普通攻击法术
    public void ChangeAttackSkin(int skinIdx)
    {
        _contain.ChangeAttackSkin(skinIdx);
    }

    public override bool IsCooling()
    {
        return _timeEndNode.IsAttach();
    }

    /// <summary>
    /// A new swing may start only when IsBreak allows it.
    /// </summary>
    protected override bool IsSpell()
    {
        if (!IsBreak())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Time left on the end timer in LogicTimer time; 0 when no end timer is attached.
    /// </summary>
    public int GetRemainingTime()
    {
        if (!_timeEndNode.IsAttach())
        {
            return 0;
        }

        return (int)(_timeEndNode.Time - LogicTimer.Instance.Time);
    }

    protected override void OnSpell()
    {
        _info = _contain.CurrentAttack;

        // With no current attack _info stays null, and OnCast then does nothing.
        if (_info == null)
        {
            return;
        }

        Set(_info.CastTime1, _info.CastTime2, _info.CastEndTime, _info.WaitTime);
        // Idle weight drops to 0.03 during the swing; OnCancel restores it to 0.2.
        SpellEntity.EntityControllor.SetAnimWeight(AnimationDef.Idle, 0.03f);

        _spellEffect = SpellEntity.EntityControllor.CreateSpellEffect(_info.Visual.Value, _speed);

        // A target that is not alive is reported as ID 0.
        if (!GameUnit.IsAlive(Target.Entity))
        {
            _valueEvent.TargetID = 0;
        }
        else
        {
            _valueEvent.TargetID = Target.Entity.ID;
        }

        // Read before Next, so the event carries the index of the attack being played, not the
        // following one.
        _valueEvent.AttackIdx = _contain.Idx;
        SpellEntity.EventHandler.Notify((uint)EntityEventDef.ATTACK, _valueEvent);
        _contain.Next();
    }

    protected override void OnCast()
    {
        if (_info == null)
        {
            return;
        }

        SpellEntity.OnAttackCast();
        
        if (_info.IsArea)
        {
            DoAreaDamage();
        }
        else
        {
            GameUnit target = Target.Entity;

            // Returns before ATTACK_DMG_CALL when the target is the caster itself or is not alive.
            if (SpellEntity == target || !GameUnit.IsAlive(target))
            {
                return;
            }

            // If the caster's faction cannot see the target, the unit goes idle and no damage
            // event is sent.
            if (!target.IsViewed(SpellEntity.Faction))
            {
                SpellEntity.Idle();

                return;
            }

            // Target flyers home on the unit; position flyers are a fan of projectiles that deal
            // damage through OnHitCallback; otherwise the damage lands now.
            if (_info.IsFlyerTarget)
            {
                ExpressManager.Instance.Create(_info.Visual.Value, _info.HitEffect.Value, _info.Traveller.Speed, SpellEntity, Target.Entity);                
            }
            else if (_info.IsFlyerPos)
            {
                CreateFlyerPosExpress();
            }
            else
            {
                DoDamage(target);
            }

            SpellEntity.OpenFactionViewDetector(target.Faction);
        }

        SpellEntity.EventHandler.Notify((uint)EntityEventDef.ATTACK_DMG_CALL, _valueEvent);
    }

    protected override void OnEnd()
    {
        SpellEntity.EventHandler.Notify((uint)EntityEventDef.ATTACK_END_CALL, null);

        // When AttackTarget accepts the current target again the next swing starts at once,
        // chaining attacks.
        if (SpellEntity.AttackTarget(Target))
        {
            Spell();
        }

        if (EntityManage.Instance.IsControlPlayer(SpellEntity))
        {
            PlayerController.Instance.CacheContain.Exec();
        }
    }

    private void DoAreaDamage()
    {
        _entityList.Clear();

        AreaStruct rangeInfo = _info.Range;

        // The shared TargetSelector is configured with the attack's range shape around the caster,
        // facing its yaw, and limited to enemies.
        TargetSelector.Instance.Init(rangeInfo.Type, SpellEntity.Yaw, SpellEntity.Position, rangeInfo.MinRange, rangeInfo.MaxRange, 0);
        TargetSelector.Instance.SetRefEntity(SpellEntity);
        TargetSelector.Instance.SetEntityMask(RalationMask.ALL_ENEMY);
        TargetSelector.Instance.GetEntities(ref _entityList);

        for (int i = 0; i < _entityList.Size; i++)
        {
            GameUnit target = _entityList.Entities[i] as GameUnit;
            if (target == null)
            {
                continue;
            }

            DoDamage(target);
        }
    }

    /// <summary>
    /// Order: skip dead targets and roll the caster's physics miss chance, where a miss only sends
    /// ATTACK_MISS. Then play the hit effect, compute normal damage and add the monster bonus for
    /// monsters. The damage is applied with the caster's physics damage list, and the same value
    /// drives the caster's vampire effect.
    /// </summary>
    private void DoDamage(GameUnit target)
    {
        if (target.IsDead())
        {
            return;
        }

        int prop = SpellEntity.Property.PhysicsMissProbability;

        if (LogicRandom.Probability(prop))
        {
            SpellEntity.EventHandler.Notify((uint)EntityEventDef.ATTACK_MISS, null);
            return;
        }

        target.EntityControllor.CreateHitEffect(_info.HitEffect.Value);

        DamageStruct dmg;
        SpellEntity.GetNormalAttackDmg(out dmg);

        if (target.IsMonster())
        {
            dmg.Value += SpellEntity.GetMonsterExtraAttack();
        }

        target.DoPhysicsDamage(dmg, SpellEntity.PhysicsDmgList);

        SpellEntity.DoPhysicsVampire(dmg);
    }

    public void CreateFlyerPosExpress()
    {
        SpellTravelStruct traveller = _info.Traveller;

        int size = traveller.Count;

        for (int i = 0, j = size; i < j; i++)
        {
            // Offsets use integer i - size/2: Count 3 with Angle 10 gives -10, 0, +10; Count 4
            // gives -20, -10, 0, +10, so even counts lean to one side.
            int yaw = SpellEntity.Yaw + traveller.Angle * (i - size / 2);

            ExpressControllor controllor = ExpressManager.Instance.Create(_info.Visual.Value, SpellEntity, yaw, traveller.Range, traveller.Speed, RalationMask.ALL_ENEMY, traveller.Radius, traveller.Radius);
            controllor.OnHitCallback = OnHitCallback;
        }
    }

    /// <summary>
    /// Hits on dead units are ignored and the projectile flies on. A live unit gets the hit effect
    /// before DoDamage's miss roll and then takes damage. The projectile is destroyed afterwards,
    /// so each one damages a single unit.
    /// </summary>
    private void OnHitCallback(GameUnit target, ExpressControllor express)
    {
        if(!target.IsDead())
        {
            target.EntityControllor.CreateHitEffect(_info.HitEffect.Value);
            DoDamage(target);

            express.SpellDestroy();
        }
    }
    #endregion
}
