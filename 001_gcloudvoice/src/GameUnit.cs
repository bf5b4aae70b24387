using System.Collections.Generic;

/// <summary>
/// A unit of the battle: hero, soldier, monster, building, base, summon ... Its numbers live in
/// Property (an EntityProperty over the PropertyArray indexed by EntityPropertyDef), its flags in
/// StateProperty (ActionState bits) and StatePropertyEx (ActionStateEx bits), its behaviour in the
/// state machine FSM (GameUnitState ids), its spells in the skill slots, and everything that
/// happens to it is raised on EventHandler under UnitEvent ids. Logic only: the controller
/// (EntityControllor) mirrors it on the visual side.
/// </summary>
public class GameUnit : SpaceEntity
{
    public static int MoveRotateSpeed = 1080;
    public static int NormalRotateSpeed = 720;

    static ViConstValue<int> VALUE_FightTime = new ViConstValue<int>("FightTime", 5000);
    static ViConstValue<int> VALUE_ResetAttackTime = new ViConstValue<int>("ResetAttackTime", 2000);
    static ViConstValue<int> VALUE_RevealTime = new ViConstValue<int>("AttackRevealTime", 2000);
    static ViConstValue<int> VALUE_DefBase = new ViConstValue<int>("DefBase", 602000);
    static ViConstValue<int> VALUE_MoveDist = new ViConstValue<int>("DirMoveDist", 30000);
    static ViConstValue<int> VALUE_DetectorSpan = new ViConstValue<int>("DetectorSpan", 100);

    const int PERSONAL_SLOT_MAX = 5;
    const int SLOT_GROUP = 5;

    #region Data
    int _type;
    ViSpace _space;
    EntityStruct _info;
    EntityControllor _entityControllor;
    PropertyArray _propertyArray;
    EntityProperty _property;
    Int32PropertyNotifier _hpNotifier;
    EventHandler _eventHandler = new EventHandler((int)UnitEvent.Max + 1);
    StateProperty _stateProperty = new StateProperty();
    StateProperty _statePropertyEx = new StateProperty();
    ImmunityProperty _immunityProperty = new ImmunityProperty();
    DisStealthList _disStealthList = new DisStealthList();
    ViewNodeList<GameUnit> _factionViewNodes = new ViewNodeList<GameUnit>();
    ViewNodeList<GameUnit> _factionObserverNodes = new ViewNodeList<GameUnit>();
    ViRefList2<ViObserverNode> _observerList = new ViRefList2<ViObserverNode>();
    ViAccumulateCount _aoiAccumulateCount = new ViAccumulateCount();
    EntityDetector _viewDetector = new EntityDetector();
    AutoAttackDetector _autoAtkDetector = new AutoAttackDetector();
    FreeDetector _factionViewDetector = new FreeDetector();
    int _revealFaction = -1;
    bool _autoAtkActive = true;
    bool _factionViewedListen;
    EntityTraces _entityTraces = new EntityTraces();
    ViDoubleLinkNode2<TracePosition> _tracePosNode = new ViDoubleLinkNode2<TracePosition>();
    ShelterNode _shelterNode = new ShelterNode();
    FSMMachine<GameUnit> _fsm;
    MoveTarget _moveTarget = new MoveTarget();
    ApplyTarget _applyTarget = new ApplyTarget();
    int _spellIndex = -1;
    SkillSpell _skillSpell = new SkillSpell();
    AttackSpell _physicsSpell = new AttackSpell();
    SkillSlot[] _personalSlots = new SkillSlot[PERSONAL_SLOT_MAX];
    SkillSlot[] _commonSlots = new SkillSlot[SLOT_GROUP];
    SkillSlot[] _equipmentSlots = new SkillSlot[SLOT_GROUP];
    DamageList _physicsDmgList = new DamageList();
    DamageList _magicDmgList = new DamageList();
    ModifyDamageList _dmgedList = new ModifyDamageList();
    int _dmgReduction;
    FightStatics _fightStatics = new FightStatics();
    FollowerGroup _followGroup = new FollowerGroup();
    GameUnit _originalEntity;
    ViRefList2<AssistantNode> _assistantList = new ViRefList2<AssistantNode>();
    ViRefList2<AssistantNode> _positiveDmgList = new ViRefList2<AssistantNode>();
    ViRefList2<UnitAura> _auraList = new ViRefList2<UnitAura>();
    ViRefList2<UnitHitEffect> _hitEffectList = new ViRefList2<UnitHitEffect>();
    UnitAuraChannels _auraChannels = new UnitAuraChannels();
    ViTimeNode1 _destroyTimeNode = new ViTimeNode1();
    ViTimeNode1 _fightTimeNode = new ViTimeNode1();
    ViTimeNode1 _resetAttackNode = new ViTimeNode1();
    ViTimeNode1 _revealTimeNode = new ViTimeNode1();
    LogicLodTickNode _hpRecoverNode = new LogicLodTickNode();
    LogicLodTickNode _mpRecoverNode = new LogicLodTickNode();
    LogicLodTickNode _energyRecoverNode = new LogicLodTickNode();
    LogicLodTickNode _goldRecoverNode = new LogicLodTickNode();
    List<PropertyStateNotifier> _stateNotifiers = new List<PropertyStateNotifier>();
    EventNode _fightDmgNode;
    EventNode _fightDmgedNode;
    SpaceLootStruct _loot;
    SpaceRewardStruct _rewardConfig;
    List<ViInt3> _patrolPosList = new List<ViInt3>();
    ViInt3 _cachePos;
    SpellHandleInterface _cacheSpellHandle;
    ViRefList2<EffectInterface> _cacheEffectList = new ViRefList2<EffectInterface>();
    int _lastAttackerID;
    int _lastSpellID;
    AttackType _lastAtkType;
    #endregion

    public GameUnit()
    {
    }

    #region Property
    public EntityStateType EntityStateType { get; set; }
    public int StartYaw { get; set; }
    public ViInt3 StartPosition { get; set; }
    public int Type { get { return _type; } }
    public ViSpace Space { get { return _space; } }
    public EntityStruct Info { get { return _info; } }
    public SpaceLootStruct Loot { get { return _loot; } }
    public SpaceRewardStruct RewardConfig { get { return _rewardConfig; } }
    public EntityProperty Property { get { return _property; } }
    public EventHandler EventHandler { get { return _eventHandler; } }
    public StateProperty StateProperty { get { return _stateProperty; } }
    public StateProperty StatePropertyEx { get { return _statePropertyEx; } }
    public ImmunityProperty ImmunityProperty { get { return _immunityProperty; } }
    public DisStealthList DisStealthList { get { return _disStealthList; } }
    public ViRefList2<ViObserverNode> ObserverList { get { return _observerList; } }
    public ViAccumulateCount AoIAccumulateCount { get { return _aoiAccumulateCount; } }
    public EntityDetector ViewDetector { get { return _viewDetector; } }
    public AutoAttackDetector AutoAtkDetector { get { return _autoAtkDetector; } }
    public bool AutoAtkActive { get { return _autoAtkActive; } }
    public EntityTraces EntityTraces { get { return _entityTraces; } }
    public ViDoubleLinkNode2<TracePosition> TracePosNode { get { return _tracePosNode; } }
    public FSMMachine<GameUnit> FSM { get { return _fsm; } }
    public int FSMState { get { return _fsm != null ? _fsm.State : -1; } }
    public MoveTarget MoveTarget { get { return _moveTarget; } }
    public GameUnit ApplyEntity { get { return _applyTarget.Entity; } }
    public ViInt3 ApplyPosition { get { return _applyTarget.Position; } }
    public List<ViInt3> ApplyPosList { get { return _applyTarget.PosList; } }
    public SkillSpell SkillSpell { get { return _skillSpell; } }
    public AttackSpell PhysicsSpell { get { return _physicsSpell; } }
    public SkillSlot[] PersonalSlots { get { return _personalSlots; } }
    public SkillSlot[] CommonSlots { get { return _commonSlots; } }
    public SkillSlot[] EquipmentSlots { get { return _equipmentSlots; } }
    public short CurrentSpellID { get; set; }
    public DamageList PhysicsDmgList { get { return _physicsDmgList; } }
    public DamageList MagicDmgList { get { return _magicDmgList; } }
    public ModifyDamageList DmgedList { get { return _dmgedList; } }
    public FightStatics FightStatics { get { return _fightStatics; } }
    public FollowerGroup FollowGroup { get { return _followGroup; } }
    public ViRefList2<AssistantNode> AssistantList { get { return _assistantList; } set { _assistantList = value; } }
    public ViRefList2<AssistantNode> PositiveDmgList { get { return _positiveDmgList; } set { _positiveDmgList = value; } }
    public int AssistantTick { get; set; }
    public int PositiveDmgTick { get; set; }
    public UnitAuraChannels AuraChannels { get { return _auraChannels; } }
    public ViTimeNode1 DestroyTimeNode { get { return _destroyTimeNode; } }
    public bool ChargeMovableFlag { get; private set; }
    public int ChargeYaw { get; private set; }
    public int ChargeDuration { get; private set; }
    public int BlowUpHeight { get; private set; }
    public ViInt3 CachePos { get { return _cachePos; } }
    public SpellHandleInterface CacheSpellHandle { get { return _cacheSpellHandle; } }
    public ViRefList2<EffectInterface> CacheEffectList { get { return _cacheEffectList; } }

    public EntityControllor EntityControllor
    {
        get { return _entityControllor; }
        set { _entityControllor = value; }
    }

    public int Faction
    {
        get { return _property != null ? _property.Faction : 0; }
        set { _property.Faction = value; }
    }

    /// <summary>
    /// The logic speed of both bodies; the controller sets it whenever the speed property changes.
    /// </summary>
    public int MoveSpeed
    {
        get { return BodyPhysics.Speed; }
        set
        {
            BodyPhysics.Speed = value;
            ColliderPhysics.Speed = value;
        }
    }

    public override int BodyRadius
    {
        get { return _property != null ? _property.BodyRadius : base.BodyRadius; }
    }

    /// <summary>
    /// How far a chased unit may get before the chaser gives up.
    /// </summary>
    public int FleeDist
    {
        get { return _property.PhysicsAttackChaseFleeDist; }
    }
    #endregion

    #region Life
    public virtual void Init(int entityID, ViSpace space, ViInt3 pos, int yaw, EntityStruct info, EntityControllor entityControllor)
    {
        ID = entityID;
        _space = space;
        _info = info;
        _entityControllor = entityControllor;
        BodyPhysics.SetPos(pos, yaw);
        BodyPhysics.SetYaw(yaw);
        StartPosition = pos;
        StartYaw = yaw;

        _propertyArray = new PropertyArray((int)EntityPropertyDef.Max);
        _property = new EntityProperty(this, _propertyArray);
        _property.Init(info);
        _hpNotifier = new Int32PropertyNotifier(true, OnHPModified);
        _property._hp.Register(_hpNotifier);
        MoveSpeed = _property.MoveSpeed;

        SpaceControllor currentSpace = SpaceControllor.CurrentSpace;
        _rewardConfig = currentSpace != null ? currentSpace.RewardConfig : null;
        AssistantTick = _rewardConfig != null ? _rewardConfig.AssistantTimeSpan : VALUE_FightTime.Value;
        PositiveDmgTick = AssistantTick;
        _factionViewNodes.Init(this);
        _factionObserverNodes.Init(this);
        _disStealthList.Init();

        _entityTraces.Init(PosProvider, BodyPhysics.YawProvider);
        _physicsSpell.Init(this, info.AttackSkin);
        InitSkillSlot();
        InitFSM();
        InitStateListen();
        InitAttackListen();
        InitStealthListen();
        InitMoveListen();
        InitFightListen();
    }

    public void SetType(int type)
    {
        _type = type;
    }

    /// <summary>
    /// Builds the state machine with every unit state; the unit starts idle once it enters a space.
    /// </summary>
    public void InitFSM()
    {
        if (_fsm != null)
        {
            _fsm.Destroy();
        }
        _fsm = new FSMMachine<GameUnit>(this);
        _fsm.AddState(new IdleState());
        _fsm.AddState(new MoveState());
        _fsm.AddState(new AttackState());
        _fsm.AddState(new AttackEntityState());
        _fsm.AddState(new SpellState());
        _fsm.AddState(new DeathState());
        _fsm.AddState(new HoldState());
        _fsm.AddState(new ChargeState());
        _fsm.AddState(new GoHomeState());
        _fsm.AddState(new PatrolState());
        _fsm.AddState(new SwoonState());
        _fsm.AddState(new BlowUpState());
    }

    /// <summary>
    /// Personal slots hold the hero's five spells (with their variants), then five common and five
    /// equipment slots; a slot whose data is missing holds no spell (its Info is null). Slots start
    /// at the level the spell data gives.
    /// </summary>
    public void InitSkillSlot()
    {
        for (int i = 0; i < PERSONAL_SLOT_MAX; ++i)
        {
            PersonalSpellStruct.UnitSpellStruct spells = _info.PersonalSpell.Spells[i];
            _personalSlots[i] = NewSlot(i, spells.SkillList.Array);
        }
        for (int i = 0; i < SLOT_GROUP; ++i)
        {
            _commonSlots[i] = NewSlot(SLOT_GROUP + i, _info.CommonSpell.SkillList[i].PData);
            _equipmentSlots[i] = NewSlot(SLOT_GROUP * 2 + i, _info.EquipmentSpell.SkillList[i].PData);
        }
    }

    SkillSlot NewSlot(int index, ViForeignKeyStruct<SpellStruct>[] infos)
    {
        SkillSlot slot = new SkillSlot(index, infos);
        slot.SetCaster(this);
        slot.Level = slot.Info != null ? slot.Info.Level : 0;
        return slot;
    }

    SkillSlot NewSlot(int index, SpellStruct info)
    {
        SkillSlot slot = new SkillSlot(index, info);
        slot.SetCaster(this);
        slot.Level = info != null ? info.Level : 0;
        return slot;
    }

    public override void SetActive(bool active)
    {
        if (active == Active)
        {
            return;
        }
        Active = active;
        if (active)
        {
            OnEnterSpace(_space);
        }
        else
        {
            OnLeaveSpace(_space);
        }
    }

    /// <summary>
    /// Files the unit into the space, opens its view, starts recovery and passive spells, and
    /// leaves it idle.
    /// </summary>
    public virtual void OnEnterSpace(ViSpace space)
    {
        if (space != null)
        {
            space.Update(this);
        }
        // Both bodies take the speed now that the visual one exists (the property's first values raise no callback).
        _entityControllor.SetMoveSpeed(_property.MoveSpeed);
        // Shows its model and HP bar: a loaded unit stays hidden until then, as does a soldier back from the birth pool.
        _entityControllor.SetVisible(true);
        OpenViewDetector();
        JoinFactionView();
        Shelter shelter = SpaceControllor.CurrentSpace != null ? SpaceControllor.CurrentSpace.Shelter : null;
        if (shelter != null && shelter.Heights != null)
        {
            _shelterNode.Init(this);
            shelter.PushBack(_shelterNode);
        }
        OpenSkills();
        StartHPRecover();
        StartMPRecover();
        StartEnergyRecover();
        StartGoldRecover();
        // Idle whatever state it left in: a soldier the birth pool hands out again enters from its death.
        _fsm.ChangeState(GameUnitState.STATE_IDLE);
    }

    public virtual void OnLeaveSpace(ViSpace space)
    {
        CloseLogic();
        CloseSkills();
        EndGoldRecover();
        if (_shelterNode.Entity != null)
        {
            _shelterNode.Clear();
        }
        CloseFactionViewDetector();
        DisjoinFactionView();
        CloseViewDetector();
        DelFromCollideSystem();
        SpaceNode.Detach();
        SpaceChunk = null;
    }

    /// <summary>
    /// Stops what keeps the unit acting on its own: recovery, auto attack, casting, auras and
    /// pending hit effects.
    /// </summary>
    public void CloseLogic()
    {
        EndHPRecover();
        EndMPRecover();
        EndEnergyRecover();
        CloseAutoAtkDetector();
        _physicsSpell.Cancel();
        _skillSpell.Cancel();
        ClearHitEffect();
        ClearAura();
        _fightTimeNode.Detach();
        _resetAttackNode.Detach();
    }

    public override void Destroy()
    {
        SetActive(false);
        CancelFightListen();
        for (int i = 0; i < _stateNotifiers.Count; ++i)
        {
            _stateNotifiers[i].Destroy();
        }
        _stateNotifiers.Clear();
        if (_hpNotifier != null)
        {
            _hpNotifier.Destroy();
        }
        if (_fsm != null)
        {
            _fsm.Destroy();
        }
        _destroyTimeNode.Detach();
        _revealTimeNode.Detach();
        ViDeleter.Destroy(_viewDetector);
        ViDeleter.Destroy(_autoAtkDetector);
        ViDeleter.Destroy(_factionViewDetector);
        ViDeleter.Destroy(_skillSpell);
        ViDeleter.Destroy(_physicsSpell);
        ViDeleter.Destroy(_followGroup);
        ViDeleter.Destroy(_propertyArray);
        _factionViewNodes.Clear();
        _factionObserverNodes.Clear();
        _eventHandler.Clear();
        base.Destroy();
    }

    public override void OnLogicUpdate(int deltaTime)
    {
        if (!Active)
        {
            return;
        }
        Physics.Update(deltaTime);
        if (_space != null)
        {
            _space.Update(this);
        }
    }

    /// <summary>
    /// A checksum of the unit's synchronised state for the desync check.
    /// </summary>
    public int GetSyncData()
    {
        ViInt3 pos = Position;
        return unchecked(pos.x + pos.z * 3 + Yaw * 7 + _property.HP * 11 + _property.MP * 13 + _stateProperty.State);
    }

    public void OnPrint()
    {
        ViDebuger.Notice("GameUnit " + ID + " type " + _type + " faction " + Faction + " state " + FSMState
            + " pos " + Position + " hp " + _property.HP + "/" + _property.MaxHP);
    }

    public override string ToString()
    {
        return "GameUnit(" + ID + ")";
    }
    #endregion

    #region Kinds and relations
    public bool IsHero() { return _type == (int)UnitNature.HERO; }
    public bool IsSoldier() { return _type == (int)UnitNature.SOLDIER; }
    public bool IsMonster() { return _type == (int)UnitNature.MONSTER; }
    public bool IsBuilding() { return _type == (int)UnitNature.BUILDING; }
    public bool IsBase() { return _type == (int)UnitNature.BASE; }
    public bool IsSumonee() { return _type == (int)UnitNature.SUMONEE; }
    public bool IsBoss() { return _type == (int)UnitNature.BOSS; }
    public bool IsGhost() { return _type == (int)UnitNature.GHOST; }

    /// <summary>
    /// Faction 0 belongs to nobody (jungle monsters).
    /// </summary>
    public bool IsNeutral() { return Faction == 0; }

    public bool IsEnemy(int faction) { return faction != Faction; }
    public bool IsEnemy(GameUnit unit) { return unit != null && unit != this && IsEnemy(unit.Faction); }
    public bool IsFriend(int faction) { return faction == Faction; }
    public bool IsFriend(GameUnit unit) { return unit != null && IsFriend(unit.Faction); }
    public bool IsSelf(GameUnit unit) { return unit != null && unit.ID == ID; }

    /// <summary>
    /// The UnitSocietyMask bits the unit is to this one: itself, a friend (and team mate), or an
    /// enemy, a neutral unit counting as both enemy and neutral.
    /// </summary>
    public int GetRalation(GameUnit unit)
    {
        if (unit == null)
        {
            return 0;
        }
        if (unit == this)
        {
            return (int)UnitSocietyMask.SELF;
        }
        if (unit.Faction == Faction)
        {
            return (int)(UnitSocietyMask.FRIEND | UnitSocietyMask.TEAM);
        }
        if (unit.IsNeutral())
        {
            return (int)(UnitSocietyMask.ENEMY | UnitSocietyMask.NEUTRAL);
        }
        return (int)UnitSocietyMask.ENEMY;
    }

    public bool IsMatchRalation(int ralationMask, GameUnit unit)
    {
        return ViMask32.HasAny(ralationMask, GetRalation(unit));
    }

    /// <summary>
    /// True when the unit's kind is in the UnitNatureMask bits.
    /// </summary>
    public bool IsMatchNature(int natureMask, GameUnit unit)
    {
        return unit != null && ViMask32.HasAny(natureMask, ViMask32.Mask(unit.Type));
    }

    public bool IsMatch(int ralationMask, GameUnit unit)
    {
        return IsMatchRalation(ralationMask, unit);
    }

    /// <summary>
    /// Kind mask (UnitNatureMask bits); EntityMatch.None matches every unit.
    /// </summary>
    public bool IsMatch(int entityTypeMask)
    {
        return entityTypeMask == EntityMatch.None || IsMatchNature(entityTypeMask, this);
    }

    public bool IsMatch(ViSealedDataTypeStruct typeInfo)
    {
        return typeInfo == null || IsMatch(typeInfo.ID);
    }

    public bool IsMatch(StateConditionStruct condition)
    {
        if (condition == null)
        {
            return true;
        }
        if (!_stateProperty.IsMatch(condition))
        {
            return false;
        }
        int stateEx = _statePropertyEx.State;
        return ViMask32.HasAll(stateEx, condition.ReqStateEx) && !ViMask32.HasAny(stateEx, condition.NotStateEx);
    }

    public bool IsMatch(UnitValueRange range)
    {
        return range.IsEmpty() || range.Value.IsIn(GetProperty(range.Type));
    }

    public int GetDistance(ViSpaceEntity entity)
    {
        return ViMath2D.Length(Position, entity.Position);
    }

    public static bool IsAlive(GameUnit unit)
    {
        return unit != null && unit.Active && unit._property != null;
    }
    #endregion

    #region Properties
    public void SetProperty(EntityStruct info)
    {
        _property.Init(info);
        MoveSpeed = _property.MoveSpeed;
    }

    public void SetProperty(EntityPropertyDef type, int value) { SetProperty((int)type, value); }

    public void SetProperty(int type, int value)
    {
        _propertyArray.SetProperty(type, value);
        if (type == (int)EntityPropertyDef.HP && _property.HP <= 0)
        {
            OnHP0();
        }
    }

    public int ModifyProperty(EntityPropertyDef type, int value) { return ModifyProperty((int)type, value); }

    /// <summary>
    /// Returns the change actually made after clamping.
    /// </summary>
    public int ModifyProperty(int type, int value)
    {
        return _propertyArray.ModifyProperty(type, value);
    }

    public int GetProperty(EntityPropertyDef type) { return GetProperty((int)type); }
    public int GetProperty(int type) { return _propertyArray.GetProperty(type); }

    public Int32PropertyEx GetInt32Property(EntityPropertyDef type) { return GetInt32Property((int)type); }
    public Int32PropertyEx GetInt32Property(int type) { return _propertyArray.GetInt32Property(type); }

    public int GetRefProperty(UnitRefValue refValue)
    {
        return refValue.IsEmpty() ? 0 : GetPropertyByType(refValue.Type, refValue.Scale());
    }

    public int GetPropertyByType(EntityPropertyDef type, ViFactor factor) { return GetPropertyByType((int)type, factor); }

    /// <summary>
    /// The factor of a property; HP, MP and energy take the factor of their maximum.
    /// </summary>
    public int GetPropertyByType(int type, ViFactor factor)
    {
        int value;
        switch ((EntityPropertyDef)type)
        {
            case EntityPropertyDef.HP: value = _property.MaxHP; break;
            case EntityPropertyDef.MP: value = _property.MaxMP; break;
            case EntityPropertyDef.Energy: value = _property.MaxEnergy; break;
            default: value = GetProperty(type); break;
        }
        return (factor * value).integer;
    }

    public void ModifyPropertyByType(EntityPropertyDef type, ViFactor factor) { ModifyPropertyByType((int)type, factor); }

    public void ModifyPropertyByType(int type, ViFactor factor)
    {
        ModifyProperty(type, GetPropertyByType(type, factor));
    }

    /// <summary>
    /// The value a spell's references give for this unit: each reference scales one property.
    /// </summary>
    public static int GetSpellValue(GameUnit entity, int level, ViStaticArray<SpellRefValueStruct> refValues)
    {
        int value = 0;
        if (entity == null || refValues == null)
        {
            return value;
        }
        for (int i = 0; i < refValues.Length; ++i)
        {
            SpellRefValueStruct refValue = refValues[i];
            if (refValue == null || refValue.IsEmpty())
            {
                continue;
            }
            value += (refValue.GetValue(level) * entity.GetProperty(refValue.Type)).integer;
        }
        return value;
    }

    /// <summary>
    /// Takes the caster's share of each hit effect's value when the spell starts.
    /// </summary>
    public static void GetSpellValue(GameUnit caster, int level, ViStaticArray<ViForeignKeyStruct<HitEffectStruct>> infos, ViStaticArray<EffectValue> values)
    {
        for (int i = 0; i < infos.Length && i < values.Length; ++i)
        {
            HitEffectStruct info = infos[i].PData;
            values[i].Value = info != null ? GetSpellValue(caster, level, info.Data.ValueSet.CasterRefValue) : 0;
        }
    }

    /// <summary>
    /// Takes the caster's share of each value of each aura when the spell starts.
    /// </summary>
    public static void GetSpellValue(GameUnit caster, int level, ViStaticArray<ViForeignKeyStruct<AuraStruct>> infos, ViStaticArray<AuraValue> values)
    {
        for (int i = 0; i < infos.Length && i < values.Length; ++i)
        {
            AuraStruct info = infos[i].PData;
            ViStaticArray<EffectValue> auraValues = values[i].Values;
            for (int j = 0; j < auraValues.Length; ++j)
            {
                auraValues[j].Value = info != null ? GetSpellValue(caster, level, info.Data.ValueSet[j].CasterRefValue) : 0;
            }
        }
    }
    #endregion

    #region States
    public int GetState() { return _stateProperty.State; }
    public int GetStateEx() { return _statePropertyEx.State; }
    public bool AddState(ActionState state) { return AddState((int)state); }
    public bool AddState(int state) { return _stateProperty.AddState(state); }
    public bool DelState(ActionState state) { return DelState((int)state); }
    public bool DelState(int state) { return _stateProperty.DelState(state); }
    public bool HasState(ActionState state) { return HasState((int)state); }
    public bool HasState(int state) { return _stateProperty.HasState(state); }
    public bool AddStateEx(ActionStateEx state) { return AddStateEx((int)state); }
    public bool AddStateEx(int state) { return _statePropertyEx.AddState(state); }
    public bool DelStateEx(ActionStateEx state) { return DelStateEx((int)state); }
    public bool DelStateEx(int state) { return _statePropertyEx.DelState(state); }
    public bool HasStateEx(ActionStateEx state) { return HasStateEx((int)state); }
    public bool HasStateEx(int state) { return _statePropertyEx.HasState(state); }
    public void AddStateMask(int stateMask) { _stateProperty.AddStateMask(stateMask); }
    public void DelStateMask(int stateMask) { _stateProperty.DelStateMask(stateMask); }
    public bool HasStateMask(int stateMask) { return _stateProperty.HasStateMask(stateMask); }

    public bool IsDead() { return HasState(ActionState.DEAD); }
    public bool IsMoveLocked() { return HasState(ActionState.DIS_MOVE); }
    public bool IsTurnLocked() { return HasState(ActionState.DIS_TURN); }
    public bool IsMoveing() { return HasState(ActionState.MOVE); }
    public bool IsIdleState() { return FSMState == GameUnitState.STATE_IDLE; }
    public bool IsAttackState() { return FSMState == GameUnitState.STATE_ATTACK || FSMState == GameUnitState.STATE_ATTACK_ENTITY; }
    public bool IsAttackEntityState() { return FSMState == GameUnitState.STATE_ATTACK_ENTITY; }
    public bool IsSpellState() { return FSMState == GameUnitState.STATE_SPELL; }
    public bool IsChargeState() { return FSMState == GameUnitState.STATE_CHARGE || FSMState == GameUnitState.STATE_BLOWUP; }
    public bool IsSpell() { return _skillSpell.IsCasting(); }
    public bool IsSpellDone() { return _skillSpell.IsDone(); }
    public bool IsPhysicsInvincibility() { return HasState(ActionState.DIS_PHYSICS_DAMAGED); }
    public bool IsMagicInvincibility() { return HasState(ActionState.DIS_MAGIC_DAMAGED); }
    public bool IsInvincibility() { return IsPhysicsInvincibility() && IsMagicInvincibility(); }
    public bool IsDisDmgedInvincibility() { return IsPhysicsInvincibility() || IsMagicInvincibility(); }

    /// <summary>
    /// Magic is shut when the unit is silenced.
    /// </summary>
    public bool IsMagicAdb() { return HasState(ActionState.SILENCE); }

    /// <summary>
    /// Whether the skill of a slot may not be cast now: silence shuts all, DIS_MAGIC_ATTACK1-3 the
    /// slots 1-3.
    /// </summary>
    public bool HasDisMagic(int index)
    {
        if (IsMagicAdb())
        {
            return true;
        }
        return index >= 1 && index <= 3 && HasState((int)ActionState.DIS_MAGIC_ATTACK1 + index - 1);
    }

    public void AddDisMagicState(int index)
    {
        if (index >= 1 && index <= 3)
        {
            AddState((int)ActionState.DIS_MAGIC_ATTACK1 + index - 1);
        }
    }

    public void AddInvin()
    {
        AddState(ActionState.DIS_PHYSICS_DAMAGED);
        AddState(ActionState.DIS_MAGIC_DAMAGED);
    }

    public void DelInvin()
    {
        DelState(ActionState.DIS_PHYSICS_DAMAGED);
        DelState(ActionState.DIS_MAGIC_DAMAGED);
    }

    /// <summary>
    /// Invincible and unable to attack.
    /// </summary>
    public void AddInvinDisAttack()
    {
        AddInvin();
        AddStateMask(DisAttackMask);
    }

    public void DelInvinDisAttack()
    {
        DelInvin();
        DelStateMask(DisAttackMask);
    }

    static int DisAttackMask
    {
        get
        {
            return ViMask32.Mask((int)ActionState.DIS_PHYSICS_ATTACK) | ViMask32.Mask((int)ActionState.DIS_MAGIC_ATTACK1)
                | ViMask32.Mask((int)ActionState.DIS_MAGIC_ATTACK2) | ViMask32.Mask((int)ActionState.DIS_MAGIC_ATTACK3);
        }
    }

    /// <summary>
    /// A training stake: it neither dies nor moves.
    /// </summary>
    public void AddStakes()
    {
        AddState(ActionState.DIS_DEAD);
        AddState(ActionState.DIS_MOVE);
    }

    public void DelStakes()
    {
        DelState(ActionState.DIS_DEAD);
        DelState(ActionState.DIS_MOVE);
    }

    /// <summary>
    /// Clears the control states (swoon, silence, the attack and move locks) an aura left behind.
    /// </summary>
    public void ClearNormalState()
    {
        int[] states = { (int)ActionState.SWOON, (int)ActionState.SILENCE, (int)ActionState.DIS_PHYSICS_ATTACK,
            (int)ActionState.DIS_MAGIC_ATTACK1, (int)ActionState.DIS_MAGIC_ATTACK2, (int)ActionState.DIS_MAGIC_ATTACK3,
            (int)ActionState.DIS_MOVE, (int)ActionState.DIS_TURN };
        for (int i = 0; i < states.Length; ++i)
        {
            _stateProperty.DelState(states[i], _stateProperty.GetCount(states[i]));
        }
    }

    PropertyStateNotifier ListenState(StateProperty property, int state, ViCallback.Callback0 onAdd, ViCallback.Callback0 onDel)
    {
        PropertyStateNotifier notifier = new PropertyStateNotifier(property.HasState(state), true, true, onAdd, onDel);
        property.Register(state, notifier);
        _stateNotifiers.Add(notifier);
        return notifier;
    }

    /// <summary>
    /// Swoon takes the unit into the swoon state and back to idle when it ends.
    /// </summary>
    public void InitStateListen()
    {
        ListenState(_stateProperty, (int)ActionState.SWOON, OnSwoonStart, OnSwoonEnd);
    }

    /// <summary>
    /// A unit that loses the right to attack stops its attack.
    /// </summary>
    public void InitAttackListen()
    {
        ListenState(_stateProperty, (int)ActionState.DIS_PHYSICS_ATTACK, OnDisAttack, null);
    }

    /// <summary>
    /// Stealth shows on the avatar.
    /// </summary>
    public void InitStealthListen()
    {
        ListenState(_stateProperty, (int)ActionState.STEALTH, OnStealthChange, OnStealthChange);
    }

    /// <summary>
    /// A unit that is rooted stops moving.
    /// </summary>
    public void InitMoveListen()
    {
        ListenState(_stateProperty, (int)ActionState.DIS_MOVE, OnDisMove, null);
    }

    void OnSwoonStart()
    {
        if (!IsDead() && _fsm != null)
        {
            _fsm.ChangeState(GameUnitState.STATE_SWOON);
        }
    }

    void OnSwoonEnd()
    {
        if (!IsDead() && FSMState == GameUnitState.STATE_SWOON)
        {
            Idle();
        }
    }

    void OnDisAttack()
    {
        if (IsAttackState())
        {
            Idle();
        }
    }

    void OnDisMove()
    {
        if (FSMState == GameUnitState.STATE_MOVE || FSMState == GameUnitState.STATE_PATROL || FSMState == GameUnitState.STATE_GOHOME)
        {
            Hold();
        }
    }

    void OnStealthChange()
    {
        if (_entityControllor != null)
        {
            _entityControllor.SetStealthEffect(HasState(ActionState.STEALTH) || !ShelterNode.IsGround(_shelterNode.GroupIndex));
        }
    }

    /// <summary>
    /// Taking or dealing damage puts the unit in fight.
    /// </summary>
    public void InitFightListen()
    {
        CancelFightListen();
        _fightDmgNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnFightEvent));
        _fightDmgedNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnFightEvent));
        _eventHandler.Register((int)UnitEvent.Dmg, _fightDmgNode);
        _eventHandler.Register((int)UnitEvent.Dmged, _fightDmgedNode);
    }

    public void CancelFightListen()
    {
        EventNodeMaker.DeAlloc(ref _fightDmgNode);
        EventNodeMaker.DeAlloc(ref _fightDmgedNode);
    }

    void OnFightEvent(EventParam param)
    {
        AddFightState();
    }

    /// <summary>
    /// The fight state lasts FightTime after the last blow.
    /// </summary>
    public void AddFightState()
    {
        if (!HasState(ActionState.FIGHT))
        {
            AddState(ActionState.FIGHT);
        }
        LogicTimer.Instance.SetTime(_fightTimeNode, VALUE_FightTime.Value, OnFightTimeEnd);
    }

    public void DelFightState()
    {
        _fightTimeNode.Detach();
        if (HasState(ActionState.FIGHT))
        {
            DelState(ActionState.FIGHT);
        }
    }

    void OnFightTimeEnd(ViTimeNodeInterface node)
    {
        DelFightState();
    }

    public void AddImmunity(int type) { _immunityProperty.Add(type); }
    public void DelImmunity(int type) { _immunityProperty.Del(type); }
    public bool HasImmunity(int type) { return _immunityProperty.Contains(type); }
    #endregion

    #region View
    /// <summary>
    /// The unit's own faction always sees it; another faction sees it while one of its detectors
    /// holds it.
    /// </summary>
    public bool IsViewed(int faction)
    {
        return faction == Faction || _factionViewNodes.RefCount(faction) > 0;
    }

    public static bool IsViewed(GameUnit unit, int faction)
    {
        return IsAlive(unit) && unit.IsViewed(faction);
    }

    /// <summary>
    /// Whether an observer can see this unit: friends always, others when it is not stealthed to
    /// them and no wall or grass stands between.
    /// </summary>
    public bool IsViewed(GameUnit observer)
    {
        if (observer == null)
        {
            return false;
        }
        if (observer.Faction == Faction)
        {
            return true;
        }
        return !HasStealth(observer.Faction) && !observer.IsViewBlock(this);
    }

    /// <summary>
    /// A target within view range that nothing hides.
    /// </summary>
    public bool IsView(ViSpaceEntity target)
    {
        if (target == null)
        {
            return false;
        }
        int range = _property.View + BodyRadius + target.BodyRadius;
        if (ViMath2D.Length2(Position, target.Position) > (long)range * range)
        {
            return false;
        }
        GameUnit unit = target as GameUnit;
        return unit == null || !IsViewBlock(unit);
    }

    public bool IsViewBlock(GameUnit target)
    {
        return target != null && IsViewBlock(target.Position);
    }

    /// <summary>
    /// Walls and grass of the shelter map, as seen by this unit's faction.
    /// </summary>
    public bool IsViewBlock(ViInt3 pos)
    {
        Shelter shelter = SpaceControllor.CurrentSpace != null ? SpaceControllor.CurrentSpace.Shelter : null;
        if (shelter == null || shelter.Heights == null)
        {
            return false;
        }
        return shelter.IsBlock(Faction, Position, pos);
    }

    /// <summary>
    /// Stealthed to a faction: in stealth, not barred from it, and not revealed to that faction.
    /// </summary>
    public bool HasStealth(int faction)
    {
        if (faction == Faction || !HasState(ActionState.STEALTH) || HasState(ActionState.DIS_STEALTH))
        {
            return false;
        }
        return _disStealthList.GetCount(faction) <= 0;
    }

    public void AddNormalStealth() { AddState(ActionState.STEALTH); }
    public void DelNormalStealth() { DelState(ActionState.STEALTH); }
    public void AddNormalDisStealth() { AddState(ActionState.DIS_STEALTH); }
    public void DelNormalDisStealth() { DelState(ActionState.DIS_STEALTH); }
    public void AddSupernormalDisStealth(int faction) { _disStealthList.Add(faction); }
    public void DelSupernormalDisStealth(int faction) { _disStealthList.Dec(faction); }

    /// <summary>
    /// One more detector of the faction holds the unit; true when the faction starts to see it.
    /// </summary>
    public bool AddToFactionView(int faction)
    {
        if (!_factionViewNodes.Add(faction))
        {
            return false;
        }
        SpaceViewSystem.Instance.AddToFactionView(faction, _factionViewNodes.Nodes[faction]);
        if (_factionViewedListen)
        {
            _eventHandler.Notify((int)UnitEvent.Add_Faction_Viewed, new EventParam { ID = faction });
        }
        return true;
    }

    public bool DelFromFactionView(int faction)
    {
        if (!_factionViewNodes.Dec(faction))
        {
            return false;
        }
        _factionViewNodes.Nodes[faction].Detach();
        if (_factionViewedListen)
        {
            _eventHandler.Notify((int)UnitEvent.Del_Faction_Viewed, new EventParam { ID = faction });
        }
        return true;
    }

    public bool AddToFactionObserver(int faction)
    {
        if (!_factionObserverNodes.Add(faction))
        {
            return false;
        }
        SpaceViewSystem.Instance.AddToFactionObserver(faction, _factionObserverNodes.Nodes[faction]);
        return true;
    }

    public bool DelFromFactionObserver(int faction)
    {
        if (!_factionObserverNodes.Dec(faction))
        {
            return false;
        }
        _factionObserverNodes.Nodes[faction].Detach();
        return true;
    }

    public void AddFactionViewedListen() { _factionViewedListen = true; }
    public void DelFactionViewedListen() { _factionViewedListen = false; }

    /// <summary>
    /// What the unit's detector sees becomes seen by its faction, and the unit observes for it.
    /// </summary>
    public void JoinFactionView()
    {
        _viewDetector.AddFaction(Faction);
        AddToFactionObserver(Faction);
    }

    public void DisjoinFactionView()
    {
        if (_viewDetector.Area != null)
        {
            _viewDetector.DelFaction(Faction);
        }
        DelFromFactionObserver(Faction);
    }

    /// <summary>
    /// The view detector: a circle of the view range around the unit, updated on the logic timer.
    /// The auto-attack detector picks from what it holds.
    /// </summary>
    public void OpenViewDetector()
    {
        _viewDetector.SetEntity(this);
        _viewDetector.Init(_space, new ViRoundArea(PosProvider, _property.View, 0));
        _viewDetector.Start(LogicTimer.Instance.Timer, (uint)VALUE_DetectorSpan.Value);
        _autoAtkDetector.Init(this, _viewDetector, new ViRoundArea(PosProvider, _property.PhysicsAttackProbeDist + BodyRadius, 0));
    }

    public void CloseViewDetector()
    {
        CloseAutoAtkDetector();
        _viewDetector.Clear();
    }

    public void OpenAutoAtkDetector()
    {
        if (_autoAtkDetector.Area != null && !_autoAtkDetector.IsActive())
        {
            _autoAtkDetector.Start(LogicTimer.Instance.Timer, (uint)VALUE_DetectorSpan.Value);
        }
    }

    public void CloseAutoAtkDetector()
    {
        _autoAtkDetector.Clear();
    }

    public void SetAutoAtkActive(bool active)
    {
        _autoAtkActive = active;
    }

    /// <summary>
    /// Reveals the unit to a faction for a while (an attack out of hiding shows the attacker).
    /// </summary>
    public void OpenFactionViewDetector(int faction)
    {
        if (faction == Faction)
        {
            return;
        }
        if (_revealFaction != faction)
        {
            CloseFactionViewDetector();
            _revealFaction = faction;
            AddToFactionView(faction);
            _factionViewDetector.AttachObserver(faction, BodyRadius, PosProvider);
        }
        LogicTimer.Instance.SetTime(_revealTimeNode, VALUE_RevealTime.Value, OnRevealEnd);
    }

    public void CloseFactionViewDetector()
    {
        _revealTimeNode.Detach();
        if (_revealFaction < 0)
        {
            return;
        }
        _factionViewDetector.DetachObserver();
        DelFromFactionView(_revealFaction);
        _revealFaction = -1;
    }

    void OnRevealEnd(ViTimeNodeInterface node)
    {
        CloseFactionViewDetector();
    }

    public void OnEnterShelter(int groupIndex) { UpdateShelterStealth(groupIndex, true); }
    public void OnLeaveShelter(int groupIndex) { UpdateShelterStealth(groupIndex, false); }

    /// <summary>
    /// Inside grass the avatar shows as hidden; the shelter map itself keeps enemies from seeing in.
    /// </summary>
    public void UpdateShelterStealth(int groupIndex, bool enter)
    {
        if (_entityControllor != null)
        {
            _entityControllor.SetStealthEffect((enter && !ShelterNode.IsGround(groupIndex)) || HasState(ActionState.STEALTH));
        }
    }
    #endregion

    #region Collision and physics
    public void AddToCollideSystem() { CollideSystem.Instance.Add(this); }
    public void DelFromCollideSystem() { CollideSystem.Instance.Del(this); }

    public void OnUpdateCollide(bool isCollide, ViInt3 dir)
    {
        _entityControllor.OnUpdateCollide(isCollide, dir);
    }

    public void OnCollideChage(bool isCollide)
    {
        _entityControllor.OnCollideChange(isCollide);
    }

    public void ChangeToBodyPhysics()
    {
        // A unit already on its body physics stays: a swap back from the collide physics it never took would
        // leave it on the collide physics' own position.
        if (Physics != BodyPhysics)
        {
            _entityControllor.OnCollideChange(false);
        }
    }
    #endregion

    #region Movement
    public override void MoveTo(ViInt3 pos)
    {
        Physics.MoveTo(pos);
    }

    public override void MoveTo(List<ViInt3> posList)
    {
        Physics.MoveTo(posList);
    }

    public override void MoveTo(List<ViInt3> posList, ViProvider<ViInt3> posProvider, int arriveRadius, int fleeRadius)
    {
        Physics.MoveTo(posList, posProvider, arriveRadius, fleeRadius);
    }

    public override void StopMove()
    {
        Physics.BreakMove();
    }

    ViInt3 NavigatePos(ViInt3 pos, List<ViInt3> route)
    {
        SpaceControllor.CurrentSpace.Navigate(Position, pos, 1000, route);
        return route.Count > 0 ? route[route.Count - 1] : Position;
    }

    /// <summary>
    /// Walks to a position along the navigator's route.
    /// </summary>
    public void Move(ViInt3 pos)
    {
        List<ViInt3> route = new List<ViInt3>();
        NavigatePos(pos, route);
        Move(route);
    }

    public void Move(List<ViInt3> route)
    {
        if (route == null || route.Count == 0 || IsDead() || IsMoveLocked())
        {
            return;
        }
        _moveTarget.Init(route);
        _fsm.ChangeState(GameUnitState.STATE_MOVE);
    }

    /// <summary>
    /// Walks in a direction (degrees, as a joystick gives it) as far as the navigator lets it.
    /// </summary>
    public void Move(int dir)
    {
        ViInt3 pos = Position;
        ViInt3 dirVector;
        RotateY(dir, out dirVector);
        List<ViInt3> route = new List<ViInt3>();
        GetMoveDistPosition(ref pos, ref dirVector, VALUE_MoveDist.Value, ref route);
        _moveTarget.Init(dir);
        Move(route);
    }

    /// <summary>
    /// The point dist ahead of pos along dir (length 1000) that the navigator reaches: pos becomes
    /// it and route the way there.
    /// </summary>
    public static void GetMoveDistPosition(ref ViInt3 pos, ref ViInt3 dir, int dist, ref List<ViInt3> route)
    {
        if (route == null)
        {
            route = new List<ViInt3>();
        }
        ViInt3 dest = pos + ViIntMath.Divide(dir, dist, 1000L);
        ViInt3 reach = dest;
        SpaceControllor.CurrentSpace.Pick(pos, dest, ref reach);
        SpaceControllor.CurrentSpace.Navigate(pos, reach, 1000, route);
        pos = reach;
    }

    /// <summary>
    /// Where a hit effect moves its target: dist along the line from the caster through the
    /// target (Back) or toward the caster, never past it (Front), up to the first wall. False when
    /// the target would not move.
    /// </summary>
    public static bool GetDirectionPosition(MoveDirection direction, GameUnit target, GameUnit caster, int dist, ref ViInt3 pos)
    {
        if (target == null || caster == null || dist <= 0)
        {
            return false;
        }
        ViInt3 dir = target.Position - caster.Position;
        dir.y = 0;
        if (dir.x == 0 && dir.z == 0)
        {
            RotateY(caster.Yaw, out dir);
        }
        if (direction == MoveDirection.Front)
        {
            dir = -dir;
            dist = ViMathDefine.Min(dist, caster.GetDistance(target));
        }
        ViInt3 dest = target.Position + dir.NormalizeTo(dist);
        pos = dest;
        SpaceControllor.CurrentSpace.Pick(target.Position, dest, ref pos);
        return pos != target.Position;
    }

    public void Hold()
    {
        _entityControllor.StopMove();
        _fsm.ChangeState(GameUnitState.STATE_HOLD);
    }

    public void Idle()
    {
        if (!IsDead())
        {
            _fsm.ChangeState(GameUnitState.STATE_IDLE);
        }
    }

    public void GoHome()
    {
        if (!IsDead())
        {
            _fsm.ChangeState(GameUnitState.STATE_GOHOME);
        }
    }

    public void Patrol()
    {
        if (!IsDead())
        {
            _fsm.ChangeState(GameUnitState.STATE_PATROL);
        }
    }

    /// <summary>
    /// Dashes to a position in duration ms; the movable form stops at walls.
    /// </summary>
    public void Charge(ViInt3 pos, int yaw, int duration)
    {
        StartCharge(pos, yaw, duration, false, 0, GameUnitState.STATE_CHARGE);
    }

    public void ChargeMovable(ViInt3 pos, int yaw, int duration)
    {
        StartCharge(pos, yaw, duration, true, 0, GameUnitState.STATE_CHARGE);
    }

    public void ChargeEx(List<ViInt3> posList, int yaw, int duration)
    {
        _applyTarget.Init(posList);
        ChargeYaw = yaw;
        ChargeDuration = duration;
        ChargeMovableFlag = false;
        _fsm.ChangeState(GameUnitState.STATE_CHARGE);
    }

    public void ChargeMovableEx(GameUnit target, int yaw, int duration)
    {
        StartCharge(target.Position, yaw, duration, true, 0, GameUnitState.STATE_CHARGE);
    }

    /// <summary>
    /// Knocked up and over to a position.
    /// </summary>
    public void BlowUp(ViInt3 pos, int yaw, int duration, int height)
    {
        StartCharge(pos, yaw, duration, true, height, GameUnitState.STATE_BLOWUP);
    }

    void StartCharge(ViInt3 pos, int yaw, int duration, bool movable, int height, int state)
    {
        if (IsDead())
        {
            return;
        }
        _applyTarget.Init(pos);
        ChargeYaw = yaw;
        ChargeDuration = duration;
        ChargeMovableFlag = movable;
        BlowUpHeight = height;
        _fsm.ChangeState(state);
    }

    /// <summary>
    /// Soldiers walk their lane: the route's points are taken one by one.
    /// </summary>
    public void SetPatrolRoute(List<ViInt3> route)
    {
        _patrolPosList.Clear();
        if (route != null)
        {
            _patrolPosList.AddRange(route);
        }
    }

    /// <summary>
    /// A route from the NPCRouteStruct table: its unused slots sit at the origin and are skipped.
    /// </summary>
    public void SetPatrolRoute(ViStaticArray<ViVector3Struct> route)
    {
        _patrolPosList.Clear();
        for (int i = 0; i < route.Length; ++i)
        {
            ViInt3 p = route[i];
            if (p.x != 0 || p.z != 0)
            {
                _patrolPosList.Add(p);
            }
        }
    }

    public List<ViInt3> GetPatrolPosition()
    {
        return _patrolPosList;
    }

    public bool GetPatrolPosition(ref ViInt3 pos)
    {
        if (_patrolPosList.Count == 0)
        {
            return false;
        }
        pos = _patrolPosList[0];
        return true;
    }

    public void RemovePatrolPosition()
    {
        if (_patrolPosList.Count > 0)
        {
            _patrolPosList.RemoveAt(0);
        }
    }

    public void ClearPatrolPosition()
    {
        _patrolPosList.Clear();
    }

    public virtual void OnMoveEnd()
    {
        Idle();
    }

    public virtual void OnEnterIdleState()
    {
    }
    #endregion

    #region Network commands
    public virtual void OnMove_NetWork(int dir)
    {
        EndCacheEffect();
        Move(dir);
    }

    public virtual void OnMovePos_NetWork(List<ViInt3> route)
    {
        Move(route);
    }

    public virtual void OnStop_NetWork()
    {
        if (FSMState == GameUnitState.STATE_MOVE)
        {
            Hold();
        }
    }

    /// <summary>
    /// Attacks the nearest enemy in view, preferring the ATTACK_TYPE kind when one is given.
    /// </summary>
    public virtual void OnAttack_NetWork(short type)
    {
        ViInt3 pos = Position;
        TargetSelector.CheckCallback check = IsEnemySelectCheck;
        switch ((ATTACK_TYPE)type)
        {
            case ATTACK_TYPE.ATTACK_HERO: check = (e, n) => IsEnemySelectCheck(e, n) && e.IsHero(); break;
            case ATTACK_TYPE.ATTACK_BUILDING: check = (e, n) => IsEnemySelectCheck(e, n) && Spell_Static_func.IsBuildingOrBase(e); break;
            case ATTACK_TYPE.ATTACK_SOLDIER: check = (e, n) => IsEnemySelectCheck(e, n) && e.IsSoldier(); break;
        }
        GameUnit target = TargetSelector.GetNearestEntity(_viewDetector.OldEntities, _viewDetector.EmergeEntities, ref pos, check);
        if (target == null)
        {
            target = GetApplyTarget(_viewDetector.OldEntities, _viewDetector.EmergeEntities);
        }
        AttackTarget(target);
    }

    /// <summary>
    /// Casts on its own: a self spell on the unit, a targeted one on the nearest enemy in reach.
    /// </summary>
    public virtual void OnSpell_NetWork(short index)
    {
        SkillSlot slot = GetSlot(index);
        if (slot == null || slot.Info == null)
        {
            return;
        }
        ApplyTarget target = new ApplyTarget();
        GameUnit enemy = slot.IsSelf() ? null : GetApplyTarget(_viewDetector.OldEntities, _viewDetector.EmergeEntities);
        target.Init(enemy != null ? enemy : this);
        Spell(index, target);
    }

    /// <summary>
    /// Casts toward a direction, at the spell's range.
    /// </summary>
    public virtual void OnSpell_NetWork(short index, int dir)
    {
        SkillSlot slot = GetSlot(index);
        if (slot == null || slot.Info == null)
        {
            return;
        }
        ViInt3 dirVector;
        RotateY(dir, out dirVector);
        ApplyTarget target = new ApplyTarget();
        target.Init(Position + ViIntMath.Divide(dirVector, slot.Range(), 1000L));
        SetYaw(dir);
        Spell(index, target);
    }

    public virtual void OnSpell_NetWork(short index, int x, int z)
    {
        ApplyTarget target = new ApplyTarget();
        target.Init(new ViInt3(x, 0, z));
        Spell(index, target);
    }

    public void OnUpgrade_NetWork(short index)
    {
        if (Upgrade(index, true))
        {
            _entityControllor.OnUpgrade(index);
        }
    }

    public void OnBuyItem_NetWork(int itemID)
    {
        Hero hero = this as Hero;
        if (hero != null && hero.BugItem(itemID))
        {
            _eventHandler.Notify((int)UnitEvent.Item_Buy, null);
        }
    }

    public void OnSaleItem_NetWork(short index)
    {
        Hero hero = this as Hero;
        if (hero != null && hero.SaleItem(index))
        {
            _eventHandler.Notify((int)UnitEvent.Item_Sale, null);
        }
    }
    #endregion

    #region Attack
    public bool IsEnemySelectCheck(GameUnit entity, GameUnit nearest)
    {
        return IsEnemy(entity) && IsAlive(entity) && !entity.IsDead() && entity.IsViewed(Faction);
    }

    public bool IsNoHeroSelectCheck(GameUnit entity, GameUnit nearest)
    {
        return IsEnemySelectCheck(entity, nearest) && !entity.IsHero();
    }

    /// <summary>
    /// The nearest enemy it can see.
    /// </summary>
    public virtual GameUnit GetApplyTarget(ViRefList2<ViObserverNode> entities)
    {
        ViInt3 position = Position;
        return TargetSelector.GetNearestEntity(entities, ref position, IsEnemySelectCheck);
    }

    public virtual GameUnit GetApplyTarget(ViRefList2<ViObserverNode> oldEntities, ViRefList2<ViObserverNode> emergeEntities)
    {
        ViInt3 position = Position;
        return TargetSelector.GetNearestEntity(oldEntities, emergeEntities, ref position, IsEnemySelectCheck);
    }

    public void InitAttackTarget(GameUnit target)
    {
        _applyTarget.Init(target);
    }

    /// <summary>
    /// Goes for an enemy it can see; attacking the same target again just goes on. False when the
    /// target cannot be attacked.
    /// </summary>
    public bool AttackTarget(GameUnit target)
    {
        if (target == null || target == this || !IsEnemy(target) || target.IsDead() || !IsViewed(target, Faction)
            || IsDead() || HasState(ActionState.DIS_PHYSICS_ATTACK))
        {
            return false;
        }
        if (target == ApplyEntity && IsAttackEntityState())
        {
            return true;
        }
        _applyTarget.Init(target);
        return _fsm.ChangeState(GameUnitState.STATE_ATTACK);
    }

    public bool AttackTarget(ApplyTarget target)
    {
        return AttackTarget(target.Entity);
    }

    public void Attack(GameUnit target)
    {
        AttackTarget(target);
    }

    public virtual void OnChangeAttackState()
    {
        _fsm.ChangeState(GameUnitState.STATE_ATTACK);
    }

    public void OnChangeAttackEntityState()
    {
        _fsm.ChangeState(GameUnitState.STATE_ATTACK_ENTITY);
    }

    int RangeTo(GameUnit target, int dist)
    {
        return dist + BodyRadius + target.BodyRadius;
    }

    bool InRange(GameUnit target, int dist)
    {
        if (target == null)
        {
            return false;
        }
        long range = RangeTo(target, dist);
        return ViMath2D.Length2(Position, target.Position) <= range * range;
    }

    public bool InAttackRange(GameUnit target) { return InRange(target, _property.PhysicsAttackDist); }
    public bool InAttackBuffRange(GameUnit target) { return InRange(target, _property.PhysicsAttackProbeDist); }
    public bool InChaseRange(GameUnit target) { return InRange(target, _property.PhysicsAttackChaseFleeDist); }

    /// <summary>
    /// The target lies within the 90 degrees in front of the unit.
    /// </summary>
    public bool InCriticalAngle(GameUnit target)
    {
        if (target == null)
        {
            return false;
        }
        int diff = AngleInt(Position, target.Position) - Yaw;
        diff = ((diff % 360) + 540) % 360 - 180;
        return ViMathDefine.Abs(diff) <= 45;
    }

    /// <summary>
    /// Swings the normal attack at the target (or at nothing, which only ends the swing).
    /// </summary>
    public void PreparePhysicsSpell(GameUnit target)
    {
        if (target != null)
        {
            _physicsSpell.SetTarget(target);
        }
        else
        {
            _physicsSpell.SetTarget(Position);
        }
        _physicsSpell.Spell();
    }

    public void OnAttackCast()
    {
        AddFightState();
    }

    public void CancelAttack()
    {
        _physicsSpell.Cancel();
    }

    /// <summary>
    /// The attack combo starts over when no attack follows for a while.
    /// </summary>
    public void StartResetAttack()
    {
        LogicTimer.Instance.SetTime(_resetAttackNode, VALUE_ResetAttackTime.Value, OnResetAttack);
    }

    public void EndResetAttack()
    {
        _resetAttackNode.Detach();
    }

    void OnResetAttack(ViTimeNodeInterface node)
    {
        _physicsSpell.Reset();
    }

    public void SetAttackSpeed(int oldSpeed, int newSpeed)
    {
        _physicsSpell.SetSpeed(oldSpeed, newSpeed);
    }

    public int GetPhysicsAttack() { return _property.PhysicsAttack; }
    public int GetMonsterExtraAttack() { return _property.MonsterExtraDmg; }

    public void GetNormalAttackDmg(out DamageStruct dmg)
    {
        dmg = new DamageStruct(ID, 0, _property.PhysicsAttack, DmgType.Physics, _property.PhysicsAtkPerc,
            _property.PhysicsCritProbability, _property.PhysicsCritPerc);
    }

    public void GetMagicAttackDmg(out DamageStruct dmg)
    {
        dmg = new DamageStruct(ID, 0, _property.MagicAttack, DmgType.Magic, _property.MagicAtkPerc,
            _property.MagicCritProbability, _property.MagicCritPerc);
    }
    #endregion

    #region Damage
    /// <summary>
    /// Defence left after the attacker's penetration (flat, then per-mille).
    /// </summary>
    public int GetPhysicsDef(GameUnit attacker)
    {
        int def = _property.PhysicsDef;
        if (attacker != null)
        {
            EntityProperty p = attacker.Property;
            def = def - p.PhysicsPenetrate - ViIntMath.Divide(def * p.PhysicsPenetratePerc, 1000);
        }
        return ViMathDefine.Max(0, def);
    }

    public int GetMagicDef(GameUnit attacker)
    {
        int def = _property.MagicDef;
        if (attacker != null)
        {
            EntityProperty p = attacker.Property;
            def = def - p.MagicPenetrate - ViIntMath.Divide(def * p.MagicPenetratePerc, 1000);
        }
        return ViMathDefine.Max(0, def);
    }

    /// <summary>
    /// Share of the damage that passes a defence: DefBase / (DefBase + def).
    /// </summary>
    public ViFactor GetPhysicsDefDmgPerc(GameUnit attacker)
    {
        return new ViFactor(VALUE_DefBase.Value, VALUE_DefBase.Value + (long)GetPhysicsDef(attacker));
    }

    public ViFactor GetMagicDefDmgPerc(GameUnit attacker)
    {
        return new ViFactor(VALUE_DefBase.Value, VALUE_DefBase.Value + (long)GetMagicDef(attacker));
    }

    /// <summary>
    /// Damage of a type after defence and the taker's damage rates; holy damage ignores defence
    /// and untyped damage passes whole.
    /// </summary>
    public static int GetDmg(int value, DmgType type, ViFactor physicsDefDmgPerc, ViFactor magicDefDmgPerc, ViFactor physicsDmgedPerc, ViFactor magicDmgedPerc)
    {
        switch (type)
        {
            case DmgType.Physics: return (physicsDefDmgPerc * physicsDmgedPerc * value).integer;
            case DmgType.Magic: return (magicDefDmgPerc * magicDmgedPerc * value).integer;
            case DmgType.PhysicsHoliness: return (physicsDmgedPerc * value).integer;
            case DmgType.MagicHoliness: return (magicDmgedPerc * value).integer;
        }
        return value;
    }

    public void DoPhysicsDamage(DamageStruct dmg, DamageList attackerList)
    {
        DoDamage(dmg, attackerList, AttackType.Physics);
    }

    public void DoMagicDamage(DamageStruct dmg, DamageList attackerList)
    {
        DoDamage(dmg, attackerList, AttackType.Magic);
    }

    /// <summary>
    /// The damage a blow does to this unit: after defence and damage rates, the attacker's extra
    /// damage and the taker's shields (DmgedList), the damage reduction and the stake state. It
    /// comes off HP and is raised as Dmged events on both sides. Returns the damage done.
    /// </summary>
    int DoDamage(DamageStruct dmg, DamageList attackerList, AttackType atkType)
    {
        if (!IsAlive(this) || IsDead() || dmg.Value <= 0)
        {
            return 0;
        }
        if ((dmg.IsPhysicsDmgType && IsPhysicsInvincibility()) || (dmg.IsMagicDmgType && IsMagicInvincibility()))
        {
            return 0;
        }
        GameUnit attacker = EntityManage.Instance.GetEntity(dmg.EntityID);
        ViFactor physicsDefDmgPerc = GetPhysicsDefDmgPerc(attacker);
        ViFactor magicDefDmgPerc = GetMagicDefDmgPerc(attacker);
        ViFactor physicsDmgedPerc = new ViFactor(_property.PhysicsDmgedPerc, 1000);
        ViFactor magicDmgedPerc = new ViFactor(_property.MagicDmgedPerc, 1000);

        int physicsDmg, magicDmg, commonDec, physicsDec, magicDec;
        _dmgedList.AddDmg(dmg);
        _dmgedList.GetDmg(physicsDefDmgPerc, magicDefDmgPerc, physicsDmgedPerc, magicDmgedPerc,
            out physicsDmg, out magicDmg, out commonDec, out physicsDec, out magicDec);
        int commonDmg = _dmgedList.DmgInfo.IsCommonType ? _dmgedList.DmgInfo.RealValue : 0;
        bool crit = _dmgedList.CritValue > 0;
        if (attackerList != null)
        {
            int extraPhysics, extraMagic;
            attackerList.GetDmgIncrease(physicsDefDmgPerc, magicDefDmgPerc, physicsDmgedPerc, magicDmgedPerc, out extraPhysics, out extraMagic);
            physicsDmg += extraPhysics;
            magicDmg += extraMagic;
            attackerList.OnDmgIncrease();
        }
        _dmgedList.OnDmgDecrease(physicsDmg, magicDmg);
        _dmgedList.ClearDamage();

        int realDmg = ViMathDefine.Max(0, physicsDmg + physicsDec) + ViMathDefine.Max(0, magicDmg + magicDec) + commonDmg + commonDec;
        realDmg = ViIntMath.Divide(ViMathDefine.Max(0, realDmg) * (1000 - _dmgReduction), 1000);
        if (HasState(ActionState.DIS_DEAD))
        {
            realDmg = ViMathDefine.Min(realDmg, _property.HP - 1);
        }
        if (realDmg <= 0)
        {
            return 0;
        }

        _lastAttackerID = dmg.EntityID;
        _lastSpellID = dmg.SpellID;
        _lastAtkType = atkType;
        int done = -ModifyProperty(EntityPropertyDef.HP, -realDmg);
        if (_entityControllor != null)
        {
            _entityControllor.PrintDamage(done, dmg.EntityID, crit);
        }
        HeroDmgStatics(dmg.EntityID, done);

        DmgedEventParam param = new DmgedEventParam(ID, dmg.EntityID, dmg.SpellID, done, atkType);
        if (dmg.IsPhysicsDmgType)
        {
            _eventHandler.Notify((int)UnitEvent.PhysicsDmged, param);
        }
        else if (dmg.IsMagicDmgType)
        {
            _eventHandler.Notify((int)UnitEvent.MagicDmged, param);
        }
        else
        {
            _eventHandler.Notify((int)EntityEventDef.UNKNOW_DAMAGED, param);
        }
        _eventHandler.Notify((int)UnitEvent.Dmged, param);
        if (attacker != null)
        {
            attacker.EventHandler.Notify(atkType == AttackType.Physics ? (int)UnitEvent.PhysicsDmg : (int)UnitEvent.MagicDmg, param);
            attacker.EventHandler.Notify((int)UnitEvent.Dmg, param);
            if (crit)
            {
                attacker.EventHandler.Notify((int)UnitEvent.Crits, param);
            }
        }
        return done;
    }

    /// <summary>
    /// Heals the attacker by its vampire rate (per mille) of a blow's value.
    /// </summary>
    public void DoPhysicsVampire(DamageStruct dmg)
    {
        Vampire(dmg, _property.PhysicsVampirePerc);
    }

    public void DoMagicVampire(DamageStruct dmg)
    {
        Vampire(dmg, _property.MagicVampirePerc);
    }

    void Vampire(DamageStruct dmg, int perc)
    {
        int value = ViIntMath.Divide(ViMathDefine.Max(dmg.RealValue, dmg.Value) * perc, 1000);
        if (value > 0 && !IsDead())
        {
            ModifyProperty(EntityPropertyDef.HP, value);
        }
    }

    /// <summary>
    /// Damage statistics of a blow; only heroes keep them (Hero).
    /// </summary>
    public virtual void HeroDmgStatics(int attackerID, int realDmg)
    {
    }

    /// <summary>
    /// A unit hit by a spell gives its attacker energy.
    /// </summary>
    public virtual void AddAttackerEnergy(GameUnit attacker, int energy)
    {
        if (attacker != null && energy > 0)
        {
            attacker.ModifyProperty(EntityPropertyDef.Energy, energy);
        }
    }

    /// <summary>
    /// Shield node callback: what a shield absorbs comes off the shield value shown.
    /// </summary>
    public void DmgCallback(bool isAdd, int value, DamageNode node)
    {
        if (!isAdd && value != 0)
        {
            ModifyProperty(EntityPropertyDef.SheildValue, -ViMathDefine.Abs(value));
        }
    }

    public void OpenDmgReduction(int perc) { _dmgReduction = ViMathDefine.Clamp(perc, 0, 1000); }
    public void CloseDmgReduction() { _dmgReduction = 0; }
    public int GetDmgReduction() { return _dmgReduction; }
    #endregion

    #region Death and life
    void OnHPModified(int oldValue, int newValue)
    {
        if (newValue <= 0 && oldValue > 0)
        {
            OnHP0();
        }
    }

    /// <summary>
    /// HP ran out: the unit goes into its death state, which calls OnDeath through the controller.
    /// </summary>
    void OnHP0()
    {
        if (IsDead() || _fsm == null)
        {
            return;
        }
        _eventHandler.Notify((int)UnitEvent.HP0, null);
        _fsm.ChangeState(GameUnitState.STATE_TO_DEATH);
    }

    public void Suicide()
    {
        _lastAttackerID = ID;
        _lastSpellID = 0;
        _lastAtkType = AttackType.None;
        ModifyProperty(EntityPropertyDef.HP, -_property.HP);
    }

    /// <summary>
    /// The unit died: it stops acting, the statistics count the kill, the kill and death are
    /// raised, and the killer's side sees the death.
    /// </summary>
    public virtual void OnDeath()
    {
        CloseLogic();
        _physicsSpell.End();
        GameUnit killer = EntityManage.Instance.GetEntity(_lastAttackerID);
        _fightStatics.AddDieCount(1);
        int killFaction = 0;
        if (killer != null && killer != this)
        {
            killFaction = killer.Faction;
            killer.FightStatics.AddKillCount(1);
            killer.EventHandler.Notify((int)UnitEvent.Kill, new DeathEventParam(this, killer.ID, _lastSpellID, _lastAtkType));
            _assistantList.BeginIterator();
            while (!_assistantList.IsEnd())
            {
                GameUnit assistant = _assistantList.CurrentNode.Data.Entity;
                _assistantList.Next();
                if (assistant != killer && IsAlive(assistant))
                {
                    assistant.FightStatics.AddAssistantCount(1);
                    assistant.EventHandler.Notify((int)UnitEvent.Assist, null);
                }
            }
        }
        _eventHandler.Notify((int)UnitEvent.Death, new DeathEventParam(this, _lastAttackerID, _lastSpellID, _lastAtkType));
        if (IsHero() || IsBoss())
        {
            GameStaticsChangeEventParam param = new GameStaticsChangeEventParam(killFaction, _lastAttackerID, ID);
            _eventHandler.Notify(IsHero() ? (int)UnitEvent.HeroDie : (int)UnitEvent.BossDie, param);
        }
    }

    /// <summary>
    /// Hook of the death state for the kinds that leave the field (buildings, soldiers ...); a hero
    /// waits for its revival.
    /// </summary>
    public virtual void OnEnterDeathState()
    {
    }

    /// <summary>
    /// Back to life at full HP and MP, recovering again, idle.
    /// </summary>
    public void OnRevive()
    {
        _lastAttackerID = 0;
        ModifyProperty(EntityPropertyDef.HP, _property.MaxHP);
        ModifyProperty(EntityPropertyDef.MP, _property.MaxMP);
        _fsm.ChangeState(GameUnitState.STATE_IDLE);
        StartHPRecover();
        StartMPRecover();
        StartEnergyRecover();
        _eventHandler.Notify((int)UnitEvent.Revival, null);
    }

    /// <summary>
    /// What the killer gets from the unit's loot table: an aura chosen by the killer's side.
    /// </summary>
    public void LootMaker()
    {
        GameUnit killer = EntityManage.Instance.GetEntity(_lastAttackerID);
        if (_loot == null || !IsAlive(killer) || !LogicRandom.Probability(_loot.Probability))
        {
            return;
        }
        AuraStruct info = (killer.Faction == Faction ? _loot.Same : _loot.Different).PData;
        if (info == null)
        {
            info = _loot.SpaceLoot.PData;
        }
        if (info != null)
        {
            AuraProperty property = new AuraProperty(ID, 0, 0, new AuraValue(), _magicDmgList);
            SpellHandleManager.CreateUnitAura(this, killer, info, property, null, 0);
        }
    }

    public void SetSpaceLoot(SpaceLootStruct loot)
    {
        _loot = loot;
    }

    public void StartHPRecover() { StartRecover(_hpRecoverNode, _property.HPRecoverValue, OnHPRecover); }
    public void EndHPRecover() { _hpRecoverNode.Detach(); }
    public void StartMPRecover() { StartRecover(_mpRecoverNode, _property.MPRecoverValue, OnMPRecover); }
    public void EndMPRecover() { _mpRecoverNode.Detach(); }
    public void StartEnergyRecover() { StartRecover(_energyRecoverNode, _property.EnergyRecoverValue, OnEnergyRecover); }
    public void EndEnergyRecover() { _energyRecoverNode.Detach(); }
    public void StartGoldRecover() { StartRecover(_goldRecoverNode, _property.GoldRecoverValue, OnGoldRecover); }
    public void EndGoldRecover() { _goldRecoverNode.Detach(); }

    /// <summary>
    /// Recovery ticks once a second while there is something to recover and the unit is in the field.
    /// </summary>
    void StartRecover(LogicLodTickNode node, int value, LodTickNodeInterface.Callback callback)
    {
        if (value <= 0 || !Active || IsDead())
        {
            node.Detach();
            return;
        }
        node.SetSpan(1000);
        node.Attach(callback);
    }

    /// <summary>
    /// The value per second times the rate (per mille) over the time that passed.
    /// </summary>
    void Recover(EntityPropertyDef type, int value, int perc, ActionState disState, int deltaTime)
    {
        if (IsDead() || HasState(disState))
        {
            return;
        }
        long amount = (long)value * perc / 1000 * deltaTime / 1000;
        ModifyProperty(type, (int)amount);
    }

    void OnHPRecover(int deltaTime) { Recover(EntityPropertyDef.HP, _property.HPRecoverValue, _property.HPRecoverPerc, ActionState.DIS_HP_RECOVER, deltaTime); }
    void OnMPRecover(int deltaTime) { Recover(EntityPropertyDef.MP, _property.MPRecoverValue, _property.MPRecoverPerc, ActionState.DIS_MP_RECOVER, deltaTime); }
    void OnEnergyRecover(int deltaTime) { Recover(EntityPropertyDef.Energy, _property.EnergyRecoverValue, _property.EnergyRecoverPerc, ActionState.DIS_ENERGY_RECOVER, deltaTime); }

    void OnGoldRecover(int deltaTime)
    {
        ModifyProperty(EntityPropertyDef.Gold, (int)((long)_property.GoldRecoverValue * deltaTime / 1000));
    }
    #endregion

    #region Spells
    /// <summary>
    /// Slots 0-4 are the unit's own spells, 5-9 the common ones, 10-14 the equipment's.
    /// </summary>
    public SkillSlot GetSlot(int index)
    {
        if (ViMathDefine.InArray(index, PERSONAL_SLOT_MAX))
        {
            return _personalSlots[index];
        }
        index -= PERSONAL_SLOT_MAX;
        if (ViMathDefine.InArray(index, SLOT_GROUP))
        {
            return _commonSlots[index];
        }
        index -= SLOT_GROUP;
        return ViMathDefine.InArray(index, SLOT_GROUP) ? _equipmentSlots[index] : null;
    }

    /// <summary>
    /// Casts the spell of a slot on a target: the unit closes in if needed and casts (SpellState).
    /// </summary>
    public void Spell(int index, ApplyTarget target)
    {
        SkillSlot slot = GetSlot(index);
        if (slot == null || slot.Info == null || IsDead() || HasDisMagic(index))
        {
            return;
        }
        if (!SkillSpell.IsCanCastSpell(this, slot))
        {
            return;
        }
        InitSpellTarget(index, target);
        _fsm.ChangeState(GameUnitState.STATE_SPELL);
    }

    public void InitSpellTarget(int index, ApplyTarget target)
    {
        _spellIndex = index;
        CurrentSpellID = (short)index;
        _applyTarget.Clear();
        _applyTarget.Init(target);
    }

    /// <summary>
    /// Starts casting the chosen spell at the target; a spell that will not go leaves the unit idle.
    /// </summary>
    public void PrepareSkillSpell()
    {
        SkillSlot slot = GetSlot(_spellIndex);
        if (slot == null || slot.Info == null)
        {
            Idle();
            return;
        }
        _skillSpell.Init(this, slot);
        _skillSpell.SetTarget(_applyTarget);
        if (ApplyEntity != this)
        {
            _entityControllor.Rotate(ApplyPosition);
        }
        _skillSpell.Spell();
        if (!_skillSpell.IsCasting())
        {
            Idle();
        }
    }

    public void OnSpellCast()
    {
        _eventHandler.Notify(EntityEventType.BeforeSpell, new SpellEventParam(_spellIndex, _applyTarget));
        AddFightState();
    }

    public void CancelSpell()
    {
        _skillSpell.Cancel();
    }

    public int GetSpellRange()
    {
        SkillSlot slot = GetSlot(_spellIndex);
        return slot != null && slot.Info != null ? slot.Range() : 0;
    }

    public bool IsSkillThree()
    {
        return _skillSpell.IsSkillThree();
    }

    /// <summary>
    /// Switches a slot to another of its spell variants.
    /// </summary>
    public void ChangeSkillSpell(int index, int variant)
    {
        SkillSlot slot = GetSlot(index);
        if (slot == null)
        {
            return;
        }
        slot.ResetInfo(variant);
        _eventHandler.Notify((int)UnitEvent.ChangeSkill, new SpellChangeEventParam(index, variant));
    }

    /// <summary>
    /// Casts the slot that holds this spell at the cached position.
    /// </summary>
    public void ExecCacheSkill(SpellStruct info)
    {
        for (int i = 0; info != null && i < PERSONAL_SLOT_MAX + SLOT_GROUP * 2; ++i)
        {
            SkillSlot slot = GetSlot(i);
            if (slot != null && slot.Info != null && slot.Info.ID == info.ID)
            {
                ApplyTarget target = new ApplyTarget();
                target.Init(_cachePos);
                Spell(i, target);
                return;
            }
        }
    }

    public void ClearSpellCD(int index)
    {
        SkillSlot slot = GetSlot(index);
        if (slot != null)
        {
            slot.CoolTimeNode.Detach();
        }
    }

    /// <summary>
    /// Skill points left: one per level, less the levels already in the unit's own spells.
    /// </summary>
    public int GetUpgradeCount()
    {
        int used = 0;
        for (int i = 0; i < PERSONAL_SLOT_MAX; ++i)
        {
            if (_personalSlots[i] != null)
            {
                used += _personalSlots[i].Level;
            }
        }
        return _property.Level - used;
    }

    /// <summary>
    /// A slot may go up a level when a point is left, it is below its top level and the unit's
    /// level reaches what the upgrade table asks for it.
    /// </summary>
    public bool IsUpgrade(int index)
    {
        SkillSlot slot = ViMathDefine.InArray(index, PERSONAL_SLOT_MAX) ? _personalSlots[index] : null;
        if (slot == null || slot.Info == null || GetUpgradeCount() <= 0)
        {
            return false;
        }
        if (slot.Level >= ViMathDefine.Min((int)SpellStruct.LEVEL_MAX, slot.Info.MaxLevel))
        {
            return false;
        }
        SpellUpgradeStruct upgrade = ViSealedDB<SpellUpgradeStruct>.GetData(_info.ID, false);
        return upgrade == null || _property.Level >= upgrade.GetValue(index, slot.Level);
    }

    public bool Upgrade(int index, bool check)
    {
        if (check && !IsUpgrade(index))
        {
            return false;
        }
        SkillSlot slot = GetSlot(index);
        if (slot == null || !slot.Upgrade())
        {
            return false;
        }
        _eventHandler.Notify((int)UnitEvent.Skill_Upgrade, new SpellChangeEventParam(index));
        if (SpellStruct.IsPassivity(slot.Info.Proc.Type.Value))
        {
            ResetPassivitySkills();
        }
        return true;
    }

    public void OpenSkills()
    {
        ResetPassivitySkills();
    }

    public void CloseSkills()
    {
        for (int i = 0; i < PERSONAL_SLOT_MAX + SLOT_GROUP * 2; ++i)
        {
            SkillSlot slot = GetSlot(i);
            if (slot != null)
            {
                slot.CloseHandle();
            }
        }
    }

    /// <summary>
    /// Restarts the passive spells of the learnt slots, on the unit itself.
    /// </summary>
    public void ResetPassivitySkills()
    {
        for (int i = 0; i < PERSONAL_SLOT_MAX + SLOT_GROUP * 2; ++i)
        {
            SkillSlot slot = GetSlot(i);
            if (slot == null || slot.Info == null || slot.Level <= 0 || !SpellStruct.IsPassivity(slot.Info.Proc.Type.Value))
            {
                continue;
            }
            slot.CloseHandle();
            ApplyTarget target = new ApplyTarget();
            target.Init(this);
            SpellHandleInterface handle = SpellHandleManager.Create(slot, this, target);
            if (handle != null)
            {
                slot.SetHandle(handle);
                handle.Start();
            }
        }
    }

    public void AddAura(ViRefNode2<UnitAura> node) { _auraList.PushBack(node); }
    public void AddHitEffect(ViRefNode2<UnitHitEffect> node) { _hitEffectList.PushBack(node); }

    public void ClearAura()
    {
        CloseAuras(aura => true);
    }

    public void ClearHitEffect()
    {
        _hitEffectList.BeginIterator();
        while (!_hitEffectList.IsEnd())
        {
            UnitHitEffect hit = _hitEffectList.CurrentNode.Data;
            _hitEffectList.Next();
            hit.End();
        }
    }

    public void CloseAuraBySign(int sign) { CloseAuras(aura => aura.Info.EffectSign.Value == sign); }
    public void CloseAuraByType(AuraTypeStruct type) { CloseAuras(aura => type != null && aura.Info.Type.Value == type.ID); }
    public void CloseAuraByChannel(int channel) { CloseAuras(aura => aura.Info.EffectChannel.Value == channel); }

    void CloseAuras(System.Predicate<UnitAura> match)
    {
        _auraList.BeginIterator();
        while (!_auraList.IsEnd())
        {
            UnitAura aura = _auraList.CurrentNode.Data;
            _auraList.Next();
            if (aura != null && aura.Info != null && match(aura))
            {
                aura.End();
            }
        }
    }

    public void SetCachePos(ViInt3 pos) { _cachePos = pos; }
    public void ClearCachePos() { _cachePos = ViInt3.zero; }
    public void SetCacheSpellHandle(SpellHandleInterface handle) { _cacheSpellHandle = handle; }
    public void ClearCacheSpellHandle() { _cacheSpellHandle = null; }

    public void AddCacheEffect(EffectInterface effect)
    {
        _cacheEffectList.PushBack(new ViRefNode2<EffectInterface>(effect));
    }

    /// <summary>
    /// Ends the effects kept for a cached spell (a move cancels it).
    /// </summary>
    public void EndCacheEffect()
    {
        _cacheEffectList.BeginIterator();
        while (!_cacheEffectList.IsEnd())
        {
            EffectInterface effect = _cacheEffectList.CurrentNode.Data;
            _cacheEffectList.Next();
            if (effect != null)
            {
                effect.End();
            }
        }
        _cacheEffectList.Clear();
    }
    #endregion

    #region Followers
    public virtual void AddFollower(GameUnit follower, FollowerType type)
    {
        _followGroup.AddFollower(follower, type);
    }

    public virtual void DelFollower(GameUnit follower)
    {
        _followGroup.DelFollower(follower);
    }

    /// <summary>
    /// The unit this one stands in for (a shape-shift keeps the original).
    /// </summary>
    public void SetOriginalEntity(GameUnit entity)
    {
        _originalEntity = entity;
    }
    #endregion
}
