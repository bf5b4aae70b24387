/*
 * Runs the decision-side logic for one AI-controlled GameUnit. It keeps per-cycle perception in an
 * AIData instance, picks an attack target, and issues attack and movement commands to that unit. A
 * decision cycle calls BeforeAction first, which resets the data and area info and then runs
 * Update to refresh HP/MP, collect hostile area auras, sort visible units into friend and enemy
 * buckets, and choose a target. AfterAction then clears the damage record that OnDmged built up
 * between cycles. Target choice chains predicate callbacks through TargetSelector. The movement
 * helpers store a destination in AIData and send it through MoveTo. Init must run before anything
 * that reads Self.
 */
using System.Collections.Generic;

public class GameUnitAgent : ViDeletableInterface
{
    private SpellAgent _spellAgent;

    private ItemAgent _itemAgent;

    public AIControl aiControl;

    /// <summary>
    /// HP ratio ceiling used by FindHeroCheckMinHp; a hero whose HP percent is above 50/100 is
    /// rejected as a low-HP pick.
    /// </summary>
    public static ViFactor MIN_HP = new ViFactor(50, 100);

    /// <summary>
    /// Spell ID to upgrade, indexed by level: SkillLeveUP(level) reads SkillUP[level], so level
    /// must be 0 to 24 or the array index throws. For example, level 4 upgrades spell 3.
    /// </summary>
    private int[] SkillUP = new int[] { 1, 1, 2, 1, 3, 1, 2, 2, 3, 1, 2, 1, 2, 3, 1, 2, 1, 2, 3, 1, 2, 1, 2, 1, 2 };

    private ApplyTarget _applyTarget;

    private ViEntityList _entityList;

    private AIData _data;

    /// <summary>
    /// Ratio used by IsTargetStrongSelf: a target counts as stronger when Self's score is below
    /// 80/100 of the target's score.
    /// </summary>
    private ViFactor _rate80 = new ViFactor(80L, 100L);

    /// <summary>
    /// Refresh sets this back to empty at the start of every Update.
    /// </summary>
    public string DEBUG_LOG = string.Empty;

    /// <summary>
    /// Waypoint buffer reused by MoveTo; it is cleared before each Navigate call, and the same list
    /// instance is handed to Self.Move every time.
    /// </summary>
    private List<ViInt3> route = new List<ViInt3>();
    /// <summary>
    /// Exposes the shared AIData, which is also passed whole to AIAssisstant helpers such as
    /// FindNearAttackPosition and FindBuildingInPath.
    /// </summary>
    public AIData Date
    {
        get { return _data; }
    }

    public ViFactor HPPercent
    {
        get { return _data.HPPercent; }
    }

    public ViFactor MPPercent
    {
        get { return _data.MPPercent; }
    }

    public AIStateMode StateMode
    {
        get { return _data.state; }
    }

    public GameUnit AutoTarget
    {
        get { return _data.autoTarget; }
    }

    public GameUnit Self
    {
        get { return _data.entity; }
    }

    public AIAreaInfomation AreaInfo
    {
        get { return _data.AreaInfo; }
    }

    public AIDmged Dmged
    {
        get { return _data.Dmged; }
    }

    public SpellAgent Spell
    {
        get { return _spellAgent; }
    }

    /// <summary>
    /// Reads straight through to Self, so it needs Init to have bound an entity first.
    /// </summary>
    public int GetProperty(EntityPropertyDef type)
    {
        return Self.GetProperty(type);
    }

    /// <summary>
    /// Only allocates the helpers; _data.entity stays unset until Init, so Self and every property
    /// built on it are unusable before that.
    /// </summary>
    public GameUnitAgent()
    {
        _applyTarget = new ApplyTarget();
        _entityList = new ViEntityList(50);
        _spellAgent = new SpellAgent();
        _itemAgent = new ItemAgent();
        _data = new AIData();
    }

    /// <summary>
    /// Binds the controlled entity and the AIControl that OnDmged triggers, starts TargetPosition
    /// at the spawn position, and initialises the spell and item agents with the entity.
    /// </summary>
    public void Init(GameUnit entity, AIControl ai)
    {
        aiControl = ai;

        _data.entity = entity;

        _data.TargetPosition = entity.Position;

        _spellAgent.Init(entity);

        _itemAgent.Init(entity);

        // NotifierLevel loops inclusively, so this applies SkillUP[0] and SkillUP[1], both spell
        // 1; each upgrade only happens if Self.IsUpgrade allows it.
        NotifierLevel(0, 1);
    }

    /// <summary>
    /// Hands the whole AIData to AIAssisstant.FindBuildingInPath; GetFrontBuilding later reads
    /// _data.PathlBuilding.
    /// </summary>
    public void InitBuildingPath()
    {
        AIAssisstant.FindBuildingInPath(this.Date);
    }

    /// <summary>
    /// The argument is an index into SkillUP, not a spell ID. A refused upgrade (IsUpgrade false)
    /// is skipped silently.
    /// </summary>
    public void SkillLeveUP(int level)
    {
        int spellID = SkillUP[level];
        if (Self.IsUpgrade(spellID))
        {
            Self.Upgrade(spellID, true);
        }
    }

    public void AttachTime()
    {
        _itemAgent.AttachUpdate();
    }

    /// <summary>
    /// The order matters. Refresh fills the HP/MP percents, and the aura and view passes fill
    /// AreaInfo, before UpdateTarget reads the enemy lists and the building fields.
    /// </summary>
    public void Update()
    {
        Refresh();
        UpdateAreaAura();
        UpdateViewEntities();
        UpdateTarget();
    }

    public void Refresh()
    {
        DEBUG_LOG = string.Empty;
        _data.HPPercent = AIAssisstant.GetHPPercent(Self);
        _data.MPPercent = AIAssisstant.GetMPPercent(Self);
    }
    /// <summary>
    /// 用于决策之前的数据刷新,当决策更新时 调用
    /// </summary>
    public void BeforeAction()
    {
        // The reset has to come before Update because UpdateViewEntities only appends to lists and
        // increments counters; without it, counts and lists would pile up across cycles.
        this.Date.Rest();
        this.AreaInfo.Rest();
        this.Update();
    }

    /// <summary>
    /// 用于决策之前的数据刷新,当决策更新完毕时 调用
    /// </summary>
    public void AfterAction()
    {
        // OnDmged accumulates these flags between decisions, so clearing them here lets the next
        // decision see only damage taken since this one.
        this.Dmged.Rest();
    }

    public void UpdateAreaAura()
    {
        var list = SpaceControllor.CurrentSpace.AreaAuraList;
        // Squared view range, compared against squared distances so no square root is needed.
        long viewMask = Self.Property.View * Self.Property.View;

        list.BeginIterator();

        while (!list.IsEnd())
        {
            var aura = list.CurrentNode.Data as AreaAura;
            // The iterator moves on before the body runs, so the continue below cannot leave it
            // stuck on the same node.
            list.Next();

            // Auras cast by friends of Self are skipped. Hostile ones count only when strictly
            // inside the view radius.
            if (aura.Caster.IsFriend(Self))
            {
                continue;
            }
            long sum = ViMath2D.Length2(aura.Position, Self.Position);
            if (sum < viewMask)
            {
                AreaInfo.AreaAuraList.Add(aura);
            }
        }
    }

    public bool IsIgnore(GameUnit iterEntity)
    {
        if (iterEntity == null)
        {
            return true;
        }

        if (iterEntity == Self)
        {
            return true;
        }
        // 忽略怪物单位
        if (iterEntity.IsMonster())
        {
            return true;
        }
        if (iterEntity.IsDead())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 获取视野内的单位
    /// </summary>
    public void UpdateViewEntities()
    {
        // GetEntities fills the list by ref, so it is emptied first to drop the previous cycle's
        // results.
        _entityList.Clear();
        // The search radius is Self's view range plus 100.
        TargetSelector.Instance.Init(1, 0, Self.Position, 0, Self.Property.View + 100);
        TargetSelector.Instance.SetRefEntity(_data.entity);
        TargetSelector.Instance.SetEntityMask(AIAssisstant.ViewMask);
        TargetSelector.Instance.GetEntities(ref _entityList);
        ViInt3 Va, Vb;
        Vb = AIAssisstant.FindNearAttackPosition(_data);
        // Vb becomes the direction from Self toward the nearest attack position. A friend whose
        // offset Va has a non-negative dot product with Vb counts as in front. For example, with
        // Vb = (1,0,0), an offset of (0,0,5) gives 0 and counts, while (-1,0,0) gives -1 and does
        // not.
        Vb = Vb - Self.PosProvider.Value;
        for (int i = 0; i < _entityList.Size; i++)
        {
            GameUnit gameUnit = _entityList.Entities[i] as GameUnit;
            if (IsIgnore(gameUnit))
            {
                continue;
            }


            // Units are split on Self.IsFriend. Friends are always counted, but units on the other
            // side must also pass IsVaild (alive and mutually visible).
            if (Self.IsFriend(gameUnit))
            {
                // 计算整个区域的分数
                AreaInfo.selfTotalScore += GetScore(gameUnit);

                if (gameUnit.IsHero())
                {
                    AreaInfo.FriendHeroList.Push_Back(gameUnit);
                    AreaInfo.herofriendCount++;
                }
                else if (gameUnit.IsBuilding() || gameUnit.IsBase())
                {
                    Va = gameUnit.PosProvider.Value - Self.Position;
                    if (ViInt3.Dot(Va, Vb) >= 0) 
                    {
                        AreaInfo.frontFriendCount++;
                    }
                    // Friendly buildings also add to sodiersFriendCount, so allFriendCount
                    // includes them. friendBuilding ends up holding the last friendly building in
                    // iteration order.
                    AreaInfo.sodiersFriendCount++;
                    AreaInfo.friendBuilding = gameUnit;
                    AreaInfo.bulidingFriendCount++;
                }
                else
                {
                    Va = gameUnit.PosProvider.Value - Self.Position;
                    if (ViInt3.Dot(Va, Vb) >= 0)
                    {
                        AreaInfo.frontFriendCount++;
                    }
                    AreaInfo.sodiersFriendCount++;
                    AreaInfo.FriendSoldierList.Push_Back(gameUnit);
                }
            }
            else
            {
                // Enemies that are dead, outside Self's view, or not viewed by Self's faction are
                // dropped before scoring.
                if (!IsVaild(gameUnit))
                {
                    continue;
                }

                AreaInfo.enemyTotalScore += GetScore(gameUnit);

                if (gameUnit.IsHero())
                {
                    AreaInfo.EnemyHeroList.Push_Back(gameUnit);
                    AreaInfo.heroEnemyCount++;
                }
                else if (gameUnit.IsBuilding() || gameUnit.IsBase())
                {
                    // Only the last enemy building seen is kept. Enemy buildings do not enter
                    // allEnemyCount, unlike friendly buildings on the other side.
                    AreaInfo.enemyBuilding = gameUnit;
                    AreaInfo.buildingEnemyCount++;
                }
                else
                {
                    AreaInfo.EnemySoldierList.Push_Back(gameUnit);
                    AreaInfo.sodierEnemyCount++;
                }
            }
        }

        // These totals are computed before Self is added below, so allFriendCount never includes
        // Self.
        AreaInfo.allFriendCount = AreaInfo.sodiersFriendCount + AreaInfo.herofriendCount;
        AreaInfo.allEnemyCount = AreaInfo.sodierEnemyCount + AreaInfo.heroEnemyCount;

        // Self is appended after the loop; IsIgnore kept it out of the loop, so it appears in
        // FriendHeroList exactly once and its score is added to selfTotalScore once.
        Date.SelfScore = GetScore(Self);
        AreaInfo.FriendHeroList.Push_Back(Self);
        AreaInfo.herofriendCount++;
        AreaInfo.selfTotalScore += Date.SelfScore;

        // These counts read enemyBuilding and the friend lists, so they can only run after the
        // classification above is complete.
        AreaInfo.FriendHeroCountInEnemyBuilding = FriendHeroCountInEnemyBuidling();
        AreaInfo.FriendSoldierCountInEnemyBuilding = FriendSoldierCountInEnemyBuidling();
    }

    /// <summary>
    /// Every unit kind, whether hero, soldier or building, is scored with the same fighting-power
    /// score.
    /// </summary>
    public int GetScore(GameUnit entity)
    {
        return GetHeroScore(entity);
    }

    public int GetHeroScore(GameUnit entity)
    {
        int score = AIAssisstant.GetFightingPowerScore(entity);
        return score;
    }

    /// <summary>
    /// The current live target is kept or replaced in this priority: a hero inside the kill line
    /// first, then the nearest acceptable hero if the target is out of attack range. A hero target
    /// is kept while Self has RADIATE_DMG or CheckHeroSelect passes. A soldier target is swapped
    /// for any enemy hero FindEnemyHero returns, otherwise kept. Any other case falls through to a
    /// fresh GetTarget.
    /// </summary>
    public void UpdateTarget()
    {
        // In GoHome the target is left untouched; GoHome has already cleared it.
        if (Date.state == AIStateMode.GoHome)
        {
            return;
        }

        if (AutoTarget != null && AutoTarget.IsDead() == false)
        {
            var entity = GetInKillLineEnemyHero();
            if(entity != null)
            {
                _data.autoTarget = entity;
                return;
            }

            if (!this.Self.InAttackRange(AutoTarget))
            {
                entity = GetNearEnemyHero();
                if (entity != null)
                {
                    _data.autoTarget = entity;
                    return;
                }
            }

            // A live target that is neither hero nor soldier, such as a building, skips both
            // branches and is re-chosen by GetTarget below.
            if (AutoTarget.IsHero() )
            {
                if (Self.HasStateEx(ActionStateEx.RADIATE_DMG))
                {
                    return;
                }

                if(this.CheckHeroSelect(AutoTarget))
                {
                    return;
                }
            }
            else if (AutoTarget.IsSoldier())
            {
                entity = FindEnemyHero();
                if (entity != null)
                {
                    _data.autoTarget = entity;
                }
                return;
            }
        }

        var newTar = GetTarget();
        if (newTar == null)
        {
            // When no target is found, clearing also cancels any attack or spell already running
            // on Self.
            ClearTarget();
        }
        else
        {
            _data.autoTarget = newTar;
        }
    }

    public void ClearTarget()
    {
        _data.autoTarget = null;
        Self.CancelAttack();
        Self.CancelSpell();
    }

    public void SetPath(int index)
    {
        Date.pathIndex = index;
    }

    /// <summary>
    /// Clears the lists and destroys the AIData and spell agent.
    /// </summary>
    public void Destroy()
    {
        _entityList.Clear();
        _applyTarget.Clear();
        _data.Destory();
        _spellAgent.Destroy();
    }

    /// <summary>
    /// True only when the stored target exists and still passes IsVaild, so a dead or hidden target
    /// reads as no target.
    /// </summary>
    public bool HasTarget()
    {
        if(this._data.autoTarget != null)
        {
            return IsVaild(this._data.autoTarget);
        }
        return false;
    }

    public bool IsTargetStrongSelf()
    {
        if (AutoTarget == null)
        {
            return false;
        }
        // Example: target score 1000 gives a threshold of 800, so SelfScore 799 returns true and
        // 800 returns false. Returns false when there is no target.
        return Date.SelfScore < (_rate80 * GetScore(AutoTarget)).integer;
    }

    public bool IsNearTargetPosition(int range)
    {
        // Strict comparison of squared distances: a point exactly range away does not count as
        // near. The two methods below work the same way on their own stored positions.
        long sqrRange = range * range;
        return ViMath2D.Length2(Self.Position, Date.TargetPosition) < sqrRange;
    }

    public bool IsNearRandomPosition(int range)
    {
        long sqrRange = range * range;
        return ViMath2D.Length2(Self.Position, Date.RandomPosition) < sqrRange;
    }

    public bool IsNearAttackRandomPosition(int range)
    {
        long sqrRange = range * range;
        return ViMath2D.Length2(Self.Position, Date.AttackRandomPosition) < sqrRange;
    }

    public bool IsRangeAttacker()
    {
        // An attack distance above 2000 counts as ranged; OnAttackCritiacl only repositions units
        // for which this is false.
        return Self.Property.PhysicsAttackDist > 2000;
    }

    public bool IsNearHome()
    {
        // True when Self is strictly within 2000 of its StartPosition.
        return ViMath2D.Length2(Self.StartPosition, Self.Position) < 2000 * 2000;
    }

    /// <summary>
    /// 是否有敌人
    /// </summary>
    public bool HasEnemy()
    {
        return AreaInfo.allEnemyCount > 0;
    }


    /// <summary>
    /// 是否有友军
    /// </summary>
    public bool HasFriend()
    {
        return AreaInfo.allFriendCount > 0;
    }


    /// <summary>
    /// 前端是否有友军
    /// </summary>
    public bool HasFriendAtFront()
    {
        return AreaInfo.frontFriendCount > 0;
    }


    /// <summary>
    /// 是否有友军的基地
    /// </summary>
    public bool HasFriendBuilding()
    {
        return AreaInfo.bulidingFriendCount > 0;
    }



    public bool HasEnemyBuilding()
    {
        return AreaInfo.buildingEnemyCount > 0;
    }

    public bool IsDmged()
    {
        return Dmged.dmged;
    }

    public bool IsDmgedHero()
    {
        return Dmged.Dmgedhero;
    }

    public bool IsDmgedHeroSpell()
    {
        return Dmged.DmgedheroSpell;
    }

    public bool IsDmgedEnemyBuilding()
    {
        return Dmged.dmgedEnemyBuilding;
    }

    /// <summary>
    /// Uses the friend-range check, which passes -1000 to AIAssisstant.InAttackRange, whereas the
    /// enemy-range check passes 0.
    /// </summary>
    public bool IsInFriendBuidingRange()
    {
        if(AreaInfo.friendBuilding != null)
        {
            return IsInFriendAttackRange(Self, AreaInfo.friendBuilding);
        }

        return false;
    }

    public bool IsInEnemyBuildingRange()
    {
        if( AreaInfo.enemyBuilding != null)
        {
            return IsInEnemyAttackRange(Self, AreaInfo.enemyBuilding);
        }
        return false;
    }

    /// <summary>
    /// 敌方士兵攻击进入对方攻击范围
    /// </summary>
    public bool IsInEnemyAttackRange(GameUnit target, GameUnit entity)
    {
        return AIAssisstant.InAttackRange(target, entity, 0);
    }

    public bool IsInFriendAttackRange(GameUnit target, GameUnit entity)
    {
        return AIAssisstant.InAttackRange(target, entity, -1000);
    }

    /// <summary>
    /// Reads AutoTarget without a null check, so it needs a target whenever an enemy building is
    /// known.
    /// </summary>
    public bool IsTargetInEnemyBuildingRange()
    {
        if(AreaInfo.enemyBuilding != null)
        {
            return IsInEnemyAttackRange(AutoTarget, AreaInfo.enemyBuilding);
        }
        return false;
    }

    public bool IsDead()
    {
        return Self.IsDead();
    }

    /// <summary>
    /// All four conditions must hold: non-null, alive, within Self's view, and viewed by Self's
    /// faction.
    /// </summary>
    public bool IsVaild(GameUnit target)
    {
        if (target == null)
        {
            return false;
        }

        if (target.IsDead())
        {
            return false;
        }

        if (!Self.IsView(target))
        {
            return false;
        }

        if (!GameUnit.IsViewed(target, Self.Faction))
        {
            return false;
        }

        return true;
    }

    public bool IsState(int state)
    {
        return Self.FSMState == state;
    }

    public bool IsAIState(AIStateMode state)
    {
        return _data.state == state;
    }

    public bool IsTarget(GameUnit target)
    {
        return Self.ApplyEntity == target;
    }

    /// <summary>
    /// Same visibility pair as IsVaild but with no null or death check, so the caller must pass a
    /// non-null unit.
    /// </summary>
    public bool CanAttackTarget(GameUnit target)
    {
        if (Self.IsView(target) && GameUnit.IsViewed(target, Self.Faction))
        {
            return true;
        }
        return false;
    }

    public bool IsEnemy(GameUnit target)
    {
        return Self.IsEnemy(target);
    }

    /// <summary>
    /// 是否有新的英雄一视野
    /// </summary>
    public bool IsNewHeroEnterView()
    {
        // The iterator advances before the node is inspected. The method returns on the first hero
        // among the units that newly emerged into view.
        var list = this.Self.ViewDetector.EmergeEntities;
        list.BeginIterator();

        while (!list.IsEnd())
        {
            var viewNode = list.CurrentNode;
            list.Next();

            var entity = viewNode.Data.Entity as GameUnit;
            if (entity.IsHero())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only when target is in an attack state aimed at Self; IsSameTarget applies the same
    /// test against AutoTarget.
    /// </summary>
    public bool TargetIsSelf(GameUnit target)
    {
        if (target.ApplyEntity != null 
            && target.ApplyEntity == Self
            && target.IsAttackState())
        {
            return true;
        }

        return false;
    }

    public bool IsSameTarget(GameUnit target)
    {
        if (target.ApplyEntity != null
            && target.ApplyEntity == this.AutoTarget
            && target.IsAttackState())
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// 不主动攻击进入敌方建筑的目标单位
    /// </summary>
    public bool CanSafeAttackInBuildingRangeTarget(GameUnit target, GameUnit building)
    {
        // Reach is the building's distance to target plus Self's attack distance. Example:
        // distance 3000 plus attack 1500 gives 4500, which is below a building reach of 5000 +
        // radius 500, so the result is false. A null building always returns true.
        if(building!=null)
        {
            int dis = building.GetDistance(target);
            int realdis = dis + Self.Property.PhysicsAttackDist;
            if (realdis < building.Property.PhysicsAttackDist + building.Property.BodyRadius)
            {
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// 敌方士兵正被基地攻击
    /// </summary>
    public bool IsBeBuildingAttack()
    {
        // True when the enemy building has no current target or is targeting Self; false when
        // there is no enemy building or it is aiming elsewhere.
        if(AreaInfo.enemyBuilding != null)
        {
            if(AreaInfo.enemyBuilding.ApplyEntity == null)
            {
                return true;
            }else if(AreaInfo.enemyBuilding.ApplyEntity != null
                    && AreaInfo.enemyBuilding.ApplyEntity == Self)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 本方英雄正被敌方基地打，本方英雄进入基地攻击范围攻击
    /// </summary>
    public bool IsEnterBuildingAttackRangeToAttack(GameUnit entity)
    {
        // Finds the nearest living building friendly to entity, not to Self. For an enemy hero
        // that is the hero's own building. It then applies the same reach formula as
        // CanSafeAttackInBuildingRangeTarget with the result reversed.
        var building = GetNearFriendBuilding(entity);
        if (building == null)
        {
            return false;
        }
        int dis = building.GetDistance(entity);
        int realdis = dis + Self.Property.PhysicsAttackDist;
        if (realdis < building.Property.PhysicsAttackDist + building.Property.BodyRadius)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A target with no current victim counts as a threat if it is a hero, or if no friend stands
    /// in front. A target that has a victim counts only when that victim is Self.
    /// </summary>
    public bool IsAttackMe(GameUnit target)
    {
        if(target != null)
        {
            if(target.ApplyEntity == null)
            {
                if(target.IsHero())
                {
                    return true;
                }

                if(AreaInfo.frontFriendCount == 0)
                {
                    return true;
                }

            }else if(target.ApplyEntity == Self)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Non-heroes and stationary heroes can always be chased. A moving hero is chased if already in
    /// attack range and never if beyond view range.
    /// </summary>
    public bool CanChaseTarget(GameUnit target)
    {
        if(!target.IsHero())
        {
            return true;
        }

        if(target.IsMoveing())
        {
            if(this.Self.InAttackRange(target))
            {
                return true;
            }
            int dis = ViMath2D.Length(Self.Position, target.Position);
            ViInt3 dirV;
            dirV = new ViInt3();
            GameUnit.RotateY(target.Yaw, ref dirV);
            // lat is Self's distance to the target's position pushed along the facing vector from
            // RotateY. When lat exceeds the current distance, the hero is heading away; it is
            // chased only if Self is at least as fast and the hero's HP is below twice (physics +
            // magic attack). For example, 100 + 50 gives a threshold of 300 HP.
            int lat = (target.Position - Self.Position + dirV).magnitude2D;

            if (dis > Self.Property.View)
            {
                return false;
            }
            if (lat > dis)
            {
                if(Self.MoveSpeed >= target.MoveSpeed)
                {
                    if(target.Property.HP < (Self.Property.PhysicsAttack + Self.Property.MagicAttack) * 2)
                    {
                        return true;
                    }
                    
                }
                return false;
            }
        }

        return true;
    }

    public bool InHerosAttackRange()
    {
        // Runs AtTargetAttackRange, which calls AIAssisstant.InAttackRange(Self, hero) with its
        // default offset, over the enemy hero list.
        return TargetSelector.CheckConditions(AreaInfo.EnemyHeroList,AtTargetAttackRange);
    }

    public bool AtTargetAttackRange(GameUnit enity)
    {
        if(AIAssisstant.InAttackRange(Self, enity))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Without a friendly building this is false. Otherwise enemy heroes are checked first, and
    /// soldiers only when the hero check fails.
    /// </summary>
    public bool HasEnemyInBuildingAttackRange()
    {
        if(AreaInfo.friendBuilding == null)
        {
            return false;
        }

        if(!TargetSelector.CheckConditions(AreaInfo.EnemyHeroList,InBuildingAttackRange))
        {
            return TargetSelector.CheckConditions(AreaInfo.EnemySoldierList, InBuildingAttackRange);
        }
        return true;
    }

    /// <summary>
    /// Tests a unit against friendBuilding with a -3000 offset. The two-argument overload further
    /// down tests against enemyBuilding instead, and the delegate type at each call site decides
    /// which one runs.
    /// </summary>
    public bool InBuildingAttackRange(GameUnit enity)
    {
        if (AIAssisstant.InAttackRange(enity, AreaInfo.friendBuilding, -1000 * 3))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Takes the friendly hero with minimum HP among those CheckFriendAnemiaHero accepts, which are
    /// the heroes for which CanAttackTarget is false. The result is stored in Date.anemiaHero as a
    /// side effect.
    /// </summary>
    public bool HasAnemiaHero()
    {
        Date.anemiaHero = TargetSelector.GetMinimumEntityByProperty(AreaInfo.FriendHeroList, EntityPropertyDef.HP, CheckFriendAnemiaHero);
        return Date.anemiaHero != null;
    }

    public bool CheckFriendAnemiaHero(GameUnit target, GameUnit entiy)
    {
        if(this.CanAttackTarget(target))
        {
            return false;
        }

        return true;
    }

    public bool CanAttack()
    {
        if(this.Self.HasState(ActionState.DIS_PHYSICS_ATTACK))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns false when target is closer to the enemy building than its attack distance minus
    /// 1000, and true otherwise, including when no enemy building is known.
    /// </summary>
    public bool InEnemyBuildingAttackRange(GameUnit target)
    {
        if(this.AreaInfo.enemyBuilding != null)
        {
            int dis = this.AreaInfo.enemyBuilding.GetDistance(target);
            int att = this.AreaInfo.enemyBuilding.Property.PhysicsAttackDist - 1000;
            if (dis < att)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True only when Self has both the magic and the physics damage-disable states.
    /// </summary>
    public bool IsWudi()
    {
        if(this.Self.HasState(ActionState.DIS_MAGIC_DAMAGED) &&
            this.Self.HasState(ActionState.DIS_PHYSICS_DAMAGED))
        {
            return true;
        }
        return false;
    }

    public bool HasEnemyHeroEneterDangerRange()
    {
        return TargetSelector.CheckConditions(AreaInfo.EnemyHeroList, EnterDangerRange);
    }
    public bool EnterDangerRange(GameUnit entity)
    {
        int dis = this._data.entity.GetDistance(entity);
        // The threshold is half of (attack distance - 600). For example, attack distance 2000
        // gives 700, so an enemy hero 700 or closer counts as inside.
        if (dis > (this.Self.Property.PhysicsAttackDist - 600) >> 1)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 是否有英雄可以一套带走
    /// </summary>
    public bool HasCanBeheadedHero()
    {
        return TargetSelector.CheckConditions(AreaInfo.EnemyHeroList, CanBeheaded);
    }

    /// <summary>
    /// Accepts every hero, so HasCanBeheadedHero depends only on the contents of the enemy hero
    /// list.
    /// </summary>
    public bool CanBeheaded(GameUnit target)
    {
        return true;
    }

    public void ChangeAIState(AIStateMode state)
    {
        Date.state = state;
    }

    public void AttackAutoTarget()
    {
        // Skips reissuing the command when Self is already attacking the current target, so
        // repeated decision ticks do not resend it.
        if (Self.IsAttackEntityState() && Self.ApplyEntity == AutoTarget)
        {
            return;
        }

        Self.AttackTarget(_data.autoTarget);
    }

    public void Hold()
    {
        Self.Hold();
    }

    /// <summary>
    /// 取得aiPos附近的一个随机位置
    /// </summary>
    public ViInt3 GetRandomPointAroundGivenPoint(ViInt3 aimPos, int range)
    {
        // Falls back to aimPos itself when the navigator finds no free position within range.
        ViInt3 random;
        if (SpaceControllor.CurrentSpace.Navigator.RandomFreePos(ref aimPos, range, out random))
        {
            return random;
        }
        return aimPos;
    }
    /// <summary>
    /// 取得aiPos附近的一个随机位置
    /// </summary>
    public ViInt3 GetRandomPointAroundGivenPoint(ViInt3 aimPos, int minRange,int maxRange)
    {
        ViInt3 random;
        // Samples within (maxRange - minRange), then pushes the point outward from aimPos by
        // minRange. For example, 1000 to 1500 samples within 500, then adds 1000.
        if (SpaceControllor.CurrentSpace.Navigator.RandomFreePos(ref aimPos, maxRange- minRange, out random))
        {
            random += (random - aimPos).NormalizeTo(minRange);
            return random;
        }
        return aimPos;
    }

    public ViInt3 GetRandomPointByGivenPoint(ViInt3 dir, int range,int distance)
    {
        // Offsets Self's position by dir scaled through ViIntMath.Divide(dir, distance, 1000),
        // then picks a free point within range of that spot.
        ViInt3 tager = Self.Position + ViIntMath.Divide(dir, distance, 1000L);
        return GetRandomPointAroundGivenPoint(tager, range);
    }

    /// <summary>
    /// Self is skipped because UpdateViewEntities has already appended it to FriendHeroList. The
    /// result is 0 with no enemy building.
    /// </summary>
    public int FriendHeroCountInEnemyBuidling()
    {
        if(this.AreaInfo.enemyBuilding == null)
        {
            return 0;
        }
        int count = 0;
        for (int iter = 0; iter < AreaInfo.FriendHeroList.Size; iter++)
        {
            var entity = AreaInfo.FriendHeroList.Entities[iter] as GameUnit;

            if (entity == Self)
            {
                continue;
            }

            if(IsInEnemyAttackRange(entity,AreaInfo.enemyBuilding))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Counts only non-building friendly units, since buildings never enter FriendSoldierList.
    /// </summary>
    public int FriendSoldierCountInEnemyBuidling()
    {
        if (this.AreaInfo.enemyBuilding == null)
        {
            return 0;
        }
        int count = 0;
        for (int iter = 0; iter < AreaInfo.FriendSoldierList.Size; iter++)
        {
            var entity = AreaInfo.FriendSoldierList.Entities[iter] as GameUnit;

            if (entity == Self)
            {
                continue;
            }

            if (IsInEnemyAttackRange(entity, AreaInfo.enemyBuilding))
            {
                count++;
            }
        }


        return count;
    }

    /// <summary>
    /// 查找最近的路径索引
    /// </summary>
    public int FindNearPathPositionIndex()
    {
        // Returns the index of the patrol waypoint nearest to Self. An empty route gives 0, and on
        // equal distances the first index wins because the comparison is strict.
        var pots = Date.patrolRoute;

        if(pots.Count == 0)
        {
            return 0;
        }

        long dis = long.MaxValue;
        int index = -1;

        for (int iter = 0; iter < pots.Count; iter++)
        {
            ViInt3 pot = pots[iter];
            long  cdis = ViMath2D.Length2(Self.Position, pot);
            if (dis > cdis)
            {
                dis = cdis;
                index = iter;
            }
        }

        return index;
    }

    /// <summary>
    /// Walks PathlBuilding in stored order and returns the first building that is alive and hostile
    /// to Self, or null.
    /// </summary>
    public GameUnit GetFrontBuilding()
    {
        GameUnit gameUnit = null;
        for (int i = 0; i < _data.PathlBuilding.Count; i++)
        {
            gameUnit = _data.PathlBuilding[i];
            if (gameUnit.IsDead())
            {
                continue;
            }

            if (gameUnit.IsEnemy(Self))
            {
                return gameUnit;
            }
        }
        return null;
    }

   /// <summary>
   /// Returns 0 when no soldier is found, but -1 when a soldier exists and the patrol route is
   /// empty, because index starts at -1.
   /// </summary>
   public int FindNearLineSoldier()
    {
        GameUnit soldier = GetNearSoldierForSamePath();
        if(soldier == null)
        {
            return 0;
        }
        var pots = Date.patrolRoute;

        long dis = long.MaxValue;
        int index = -1;

        for (int iter = 0; iter < pots.Count; iter++)
        {
            ViInt3 pot = pots[iter];
            long cdis = ViMath2D.Length2(soldier.Position, pot);
            if (dis > cdis)
            {
                dis = cdis;
                index = iter;
            }
        }

        return index;
    }

    /// <summary>
    /// 取得在同一路线上最近的士兵
    /// </summary>
    public GameUnit GetNearSoldierForSamePath()
    {
        // Path info is looked up by Self's faction and the index set through SetPath.
        AIPathInfo info = AISystem.Instance.aiSituation.GetPathInfo(Self.Faction,Date.pathIndex);
        if (info == null)
        {
            return null;
        }

        return TargetSelector.GetNearestEntity(info.solders, Self.Position);
    }

    /// <summary>
    /// Both bounds are inclusive, so (old, new) also re-applies SkillUP[old]; each step still goes
    /// through IsUpgrade.
    /// </summary>
    public void NotifierLevel(int level,int newLevel)
    {
        for (int i = level; i <= newLevel; i++)
        {
            SkillLeveUP(i);
        }

    }


    /// <summary>
    /// An attacker ID that no longer resolves to an entity is ignored entirely, with no counters or
    /// flags set.
    /// </summary>
    public void OnDmged(EventParam param)
    {
        DmgedEventParam dmged = (DmgedEventParam)param;

        var entity = EntityManage.Instance.GetEntity(dmged.EntityID);
        if(entity == null)
        {
            return;
        }

        Dmged.dmgedCount++;

        if (entity.IsBuilding())
        {
            Dmged.dmgedEnemyBuilding = true;
            Dmged.dmgedBuilding = entity;
            // A building that hits Self becomes the known enemy building and adds to allEnemyCount
            // even if it was outside view, until AreaInfo is next reset by BeforeAction.
            AreaInfo.enemyBuilding = entity;
            AreaInfo.allEnemyCount++;
            // The immediate decision runs before DmgedList and the dmged flag below are updated,
            // so at that point it does not yet see this hit in those two fields.
            aiControl.DoAction();

        }
        else if (entity.IsHero())
        {
            Dmged.Dmgedhero = true;
            // SpellID 0 means the hero hit without a spell, so only Dmgedhero is set.
            if (dmged.SpellID != 0)
            {
                Dmged.DmgedheroSpell = true;
            }

            aiControl.DoAction();
        }

        // DmgedList keeps each attacker once, however many hits it lands.
        if (!Dmged.DmgedList.Contains(entity))
        {
            Dmged.DmgedList.Add(entity);
        }

        Dmged.dmged = true;
    }

    ///<summary>
    ///攻击开始
    /// </summary>
    public void OnAttackStart(EventParam param)
    {

    }

    /// <summary>
    /// 攻击结束
    /// </summary>
    public void OnAttackEnd(EventParam param)
    {
    }

    /// <summary>
    /// Melee units only: the attack is cancelled and Self steps to a random point 1000 to 1500
    /// away, with MoveAttack marking that this move is under way.
    /// </summary>
    public void OnAttackCritiacl(EventParam param)
    {
        if (!IsRangeAttacker())
        {
            Date.MoveAttack = true;
            Self.CancelAttack();
            this.AttackRandomMove();
        }
    }


    /// <summary>
    /// Ends the attack-move: MoveAttack is cleared and the AI state drops back to Wait.
    /// </summary>
    public void OnMoveEndEventCallback()
    {
        Date.MoveAttack = false;
        Date.state = AIStateMode.Wait;
    }

    /// <summary>
    /// 取得目标
    /// </summary>
    public GameUnit GetTarget()
    {
        // Inside a friendly building's range (with the -1000 offset), soldiers are preferred.
        // Otherwise, with an enemy building known, a unit outside that building's reach is
        // preferred. If neither applies, FindTarget searches in general.
        if (AreaInfo.friendBuilding != null )
        {
            if(IsInFriendAttackRange(Self, AreaInfo.friendBuilding))
            {
                return FindTargetAtFriendBuilding();
            }
        }
        if (AreaInfo.enemyBuilding != null)
        {
            var entity = FindOutBuildingEntity();
            if (entity != null)
            {
                return entity;
            }
        }
            return FindTarget();
      
    }

    public GameUnit FindTargetAtFriendBuilding()
    {
        GameUnit entity = FindSoldier();
        if (entity == null)
        {
            entity = FindEnemyHero();
        }
        return entity;
    }
    
    /// <summary>
    /// 查找最近的敌人(英雄和小兵)
    /// </summary>
    public GameUnit FindTarget()
    {
        // Priority order is enemy hero, then soldier, then the enemy building as a last resort.
        GameUnit entity = FindEnemyHero();
        if (entity == null)
        {
            entity = FindSoldier();
        }

        //攻击单位和建筑
        if (entity == null)
        {
            entity = FindEnemyBuilding();
        }

        return entity;
    }

    public GameUnit FindSoldier()
    {
        // Skips soldiers standing inside the reach of their own side's nearest building, per
        // IsEnterBuildingAttackRangeToAttack.
        var entity = TargetSelector.GetNearestEntity(AreaInfo.EnemySoldierList, Self, FindSoldierCheckCallBack);
        return entity;
    }


    public GameUnit FindEnemyBuilding()
    {

        if(AreaInfo.enemyBuilding != null)
        {
            // The building is not taken when IsAttackMe says it is idle with no friend in front,
            // or already targeting Self.
            if (IsAttackMe(AreaInfo.enemyBuilding))
            {
                return null;
            }

            // The building is taken only when at least one other friendly hero, or at least two
            // friendly soldiers, stand inside its range. With no enemy building known this returns
            // null.
            if(AreaInfo.FriendHeroCountInEnemyBuilding < 1 && AreaInfo.FriendSoldierCountInEnemyBuilding< 2)
            {
                return null;
            }
        }

        return AreaInfo.enemyBuilding;
    }

    /// <summary>
    /// 查找最近的敌人(英雄)
    /// </summary>
    public GameUnit FindEnemyHero()
    {
        // Each step runs only if the previous one found nothing. Near a friendly building, the
        // nearest hero clear of its own building comes first. Then come a hero in the kill line, a
        // hero that is attacking a hero, and finally the nearest hero that passes CheckHeroBase.
        GameUnit entity = null;
        if (AreaInfo.friendBuilding != null)
        {
            entity = TargetSelector.GetNearestEntity(AreaInfo.EnemyHeroList, Self.Position, FindHeroCheckInFriendBuilding);
        }
        //攻击英雄
        if (entity == null)
        {
            entity = GetInKillLineEnemyHero();
        }

        if(entity == null)
        {
            entity = GetTargetIsHeroForEnemyHero();
        }

        if (entity == null)
        {
            entity = GetNearEnemyHero();
        }

        return entity;
    }

    /// <summary>
    /// The order matters. A hero below twice (physics + magic attack) HP is accepted even under its
    /// own building; for example, 120 + 80 gives a threshold of 400. Otherwise a hero inside its
    /// building's reach is rejected.
    /// </summary>
    public bool CheckHeroSelect(GameUnit target)
    {
        if (!target.IsHero())
        {
            return false;
        }

        if (!CanChaseTarget(target))
        {
            return false;
        }

        if (target.Property.HP < (Self.Property.PhysicsAttack + Self.Property.MagicAttack) * 2)
        {
            return true;
        }

        if (IsEnterBuildingAttackRangeToAttack(target))
        {
            return false;
        }

        return true;
    }    
    

    /// <summary>
    /// 最低血量
    /// </summary>
    public GameUnit GetMinHpEnemyHero()
    {
        GameUnit entity = TargetSelector.GetMinimumEntityByProperty(AreaInfo.EnemyHeroList, 
            EntityPropertyDef.HP, FindHeroCheckBase);
        return entity;
    }

    /// <summary>
    /// 可以简单杀死的
    /// </summary>
    public GameUnit GetInKillLineEnemyHero()
    {
        // FindHeroCheckKillLine uses physics + magic × 2 rather than the (physics + magic) × 2
        // used in CheckHeroSelect. For example, 100 and 50 give 200 here but 300 there.
        GameUnit entity = TargetSelector.GetNearestEntity(AreaInfo.EnemyHeroList, 
            Self.Position, FindHeroCheckKillLine);
        return entity;
    }

    /// <summary>
    /// 目标获取的英雄
    /// </summary>
    public GameUnit GetTargetIsHeroForEnemyHero()
    {
        GameUnit entity = TargetSelector.GetNearestEntity(AreaInfo.EnemyHeroList,
            Self.Position, FindHeroCheckTargetIsHero);
        return entity;
    }

    /// <summary>
    /// 英雄最近的
    /// </summary>
    public GameUnit GetNearEnemyHero()
    {
        GameUnit entity = TargetSelector.GetNearestEntity(AreaInfo.EnemyHeroList,
            Self.Position, FindHeroCheckBase);
        return entity;
    }

    public GameUnit GetMinHPFriendHero()
    {
        // Searches the enemy hero list for the nearest hero that passes FindHeroCheckMinHp.
        GameUnit entity = TargetSelector.GetNearestEntity(AreaInfo.EnemyHeroList,
            Self.Position, FindHeroCheckMinHp);
        return entity;
    }

    /// <summary>
    /// Buildings friendly to entity are skipped, but dead buildings are not, unlike
    /// GetNearFriendBuilding. Returns null when no building qualifies.
    /// </summary>
    public GameUnit GetNearEnemyBuilding(GameUnit entity)
    {
        GameUnit neatbuilding = null;
        long neatLen = long.MaxValue;
        var buildings = EntityManage.Instance.Buildings;
        for (int i = 0, lenI = buildings.Count; i < lenI; i++)
        {
            var building = buildings[i].LogicEntity;

            if (entity.IsFriend(building))
            {
                continue;
            }

            long len = ViMath2D.Length2(entity.Position, building.Position);

            if (len < neatLen)
            {
                neatbuilding = building;
                neatLen = len;
            }
        }
        return neatbuilding;
    }

    public GameUnit GetNearFriendBuilding(GameUnit entity)
    {
        GameUnit neatbuilding = null;
        long neatLen = long.MaxValue;
        var buildings = EntityManage.Instance.Buildings;
        for (int i = 0, lenI = buildings.Count; i < lenI; i++)
        {
            var building = buildings[i].LogicEntity;

            if (!entity.IsFriend(building))
            {
                continue;
            }

            if (building.IsDead())
            {
                continue;
            }

            long len = ViMath2D.Length2(entity.Position, building.Position);

            if (len < neatLen)
            {
                neatbuilding = building;
                neatLen = len;
            }
        }
        return neatbuilding;
    }

    /// <summary>
    /// A hero passes only if Self can see it and CheckHeroSelect accepts it.
    /// </summary>
    public bool CheckHeroBase(GameUnit target)
    {
        if (!CanAttackTarget(target))
        {
            return false;
        }

        if (!CheckHeroSelect(target))
        {
            return false;
        }

        return true;
    }

    public bool FindSoldierCheckCallBack(GameUnit target, GameUnit entiy)
    {
        if (IsEnterBuildingAttackRangeToAttack(target))
        {
            return false;
        }

        return true;
    }

    public bool FindHeroCheckInFriendBuilding(GameUnit target, GameUnit entiy)
    {
        if (IsEnterBuildingAttackRangeToAttack(target))
        {
            return false;
        }

        return true;
    }

    public bool FindHeroCheckBase(GameUnit target, GameUnit entiy)
    {
        if (!CheckHeroBase(target))
        {
            return false;
        }

        return true;
    }

    public bool FindHeroCheckKillLine(GameUnit target, GameUnit entiy)
    {
        if (!CheckHeroBase(target))
        {
            return false;
        }

        int power = Self.Property.PhysicsAttack + Self.Property.MagicAttack * 2;
        int hp = target.Property.HP;
        if(hp > power)
        {
            return false;
        }

        return true;
    }

    public bool FindHeroCheckTargetIsHero(GameUnit target, GameUnit entiy)
    {
        if (!CheckHeroBase(target))
        {
            return false;
        }

        if (target.ApplyEntity == null
            || !target.ApplyEntity.IsHero())
        {
            return false;
        }

        return true;
    }



    /// <summary>
    /// Applies the same test as FindHeroCheckTargetIsHero: the hero must pass CheckHeroBase and be
    /// targeting a hero.
    /// </summary>
    public bool FindHeroCheckFriendHeroTarget(GameUnit target, GameUnit entiy)
    {
        if (!CheckHeroBase(target))
        {
            return false;
        }

        if (target.ApplyEntity == null
            || !target.ApplyEntity.IsHero())
        {
            return false;
        }

        return true;
    }

    public bool FindHeroCheckMinHp(GameUnit target, GameUnit entiy)
    {
        if (!CheckHeroBase(target))
        {
            return false;
        }
        ViFactor minHpPercent = AIAssisstant.GetHPPercent(target);
        // Heroes above 50% HP are rejected. The next check also rejects a target whose HP percent
        // exceeds that of the second argument TargetSelector supplies.
        if (minHpPercent > MIN_HP)
        {
            return false;
        }

        var cHpPercent = AIAssisstant.GetHPPercent(entiy);
        if (minHpPercent > cHpPercent)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns the nearest enemy hero outside the enemy building's reach, falling back to the
    /// nearest such soldier. Passing InBuildingAttackRange here resolves to the two-argument
    /// overload.
    /// </summary>
    public GameUnit FindOutBuildingEntity()
    {
        GameUnit entity = TargetSelector.GetNearestEntity(AreaInfo.EnemyHeroList,
            Self.Position, InBuildingAttackRange);
        if (entity == null)
        {
            entity = TargetSelector.GetNearestEntity(AreaInfo.EnemySoldierList,
                Self.Position, InBuildingAttackRange);
        }

        return entity;
    }

    public bool InBuildingAttackRange(GameUnit target, GameUnit entiy)
    {
        if(AreaInfo.enemyBuilding == null)
        {
            // With no enemy building known, every unit passes.
            return true;
        }

        return !AIAssisstant.InAttackRange(target, AreaInfo.enemyBuilding);
    }

    /// <summary>
    /// Only the direction toward the nearest attack position is used; TargetPosition becomes a
    /// short step of dir * 3 from Self along it.
    /// </summary>
    public void PatrolMove()
    {
        ChangeAIState(AIStateMode.Patrol);

        Date.TargetPosition = AIAssisstant.FindNearAttackPosition(Date);

        ViInt3 dir = Date.TargetPosition - Self.Position;
        dir.Normalize();

        Date.TargetPosition = Self.Position + dir * 3;

        MoveTo(Date.TargetPosition);
    }


    /// <summary>
    /// Steps along the direction to the nearest defense position, then picks a free point within
    /// 3000 of that step.
    /// </summary>
    public void RandomMove()
    {
        ChangeAIState(AIStateMode.RandomMove);

        Date.RandomPosition = AIAssisstant.FindNearDefensePosition(_data);
        ViInt3 dir = Date.RandomPosition - Self.Position;
        dir.Normalize();

        //随机目标
        Date.RandomPosition = GetRandomPointAroundGivenPoint(Self.Position + dir * 3, 3000);

        MoveTo(Date.RandomPosition);
    }

    /// <summary>
    /// Dereferences friendBuilding without a check, so a friendly building must be in view.
    /// </summary>
    public void RandomMoveInBuilding()
    {
        ChangeAIState(AIStateMode.RandomMove);

        //随机目标
        Date.RandomPosition = GetRandomPointAroundGivenPoint(AreaInfo.friendBuilding.Position, 3000);

        MoveTo(Date.RandomPosition);
    }


    /// <summary>
    /// Moves toward the defense position, by a distance scaled through GetRandomPointByGivenPoint,
    /// landing on a random free point within range.
    /// </summary>
    public void RetreatMove(int range,int distance)
    {
        ChangeAIState(AIStateMode.RetreatMove);

        Date.TargetPosition = AIAssisstant.FindNearDefensePosition(_data);

        ViInt3 dir = Date.TargetPosition - Self.Position;
        dir.Normalize();

        Date.TargetPosition = GetRandomPointByGivenPoint(dir, range, distance);

        MoveTo(Date.TargetPosition);
    }

    /// <summary>
    /// Needs a known enemy building. Inside its attack distance, the move length is the remaining
    /// gap plus 2000; for example, reach 5000 at distance 3500 gives 3500. Outside it, the length
    /// is 2000. The move heads toward the defense position, not directly away from the building.
    /// </summary>
    public void LeaveBuinding()
    {
        ChangeAIState(AIStateMode.LeaveBuilding);

        ClearTarget();

        Date.TargetPosition = AIAssisstant.FindNearDefensePosition(_data);
        ViInt3 dir = Date.TargetPosition - Self.Position;
        dir.Normalize();
        int dis = ViMath2D.Length(Self.Position, Date.AreaInfo.enemyBuilding.Position);
        int dis2 = Date.AreaInfo.enemyBuilding.Property.PhysicsAttackDist;
        if(dis > dis2)
        {
            dis = 0;
        }
        else
        {
            dis = dis2 - dis;
        }
        Date.TargetPosition = Self.Position + ViIntMath.Divide(dir, dis + 2000, 1000L);

        MoveTo(Date.TargetPosition);
    }

    /// <summary>
    /// Same movement as GoHome but without changing state or clearing the target.
    /// </summary>
    public void BackMove()
    {
        Date.TargetPosition = AIAssisstant.FindNearDefensePosition(_data);
        ViInt3 dir = Date.TargetPosition - Self.Position;
        dir.Normalize();
        Date.TargetPosition = Self.Position + dir * 5;

        MoveTo(Date.TargetPosition);
    }

    /// <summary>
    /// 移动拉近
    /// </summary>
    public void MoveToTarget()
    {
        if(AutoTarget == null)
        {
            return;
        }

        ViInt3 dir = AutoTarget.Position - Self.Position;
        dir.Normalize();
        Date.TargetPosition = Self.Position + dir * 3;

        MoveTo(Date.TargetPosition);
    }

    /// <summary>
    /// Setting GoHome also makes UpdateTarget return early, so no new target is picked while
    /// heading home.
    /// </summary>
    public void GoHome()
    {
        ChangeAIState(AIStateMode.GoHome);

        ClearTarget();

        Date.TargetPosition = AIAssisstant.FindNearDefensePosition(_data);
        ViInt3 dir = Date.TargetPosition - Self.Position;
        dir.Normalize();
        Date.TargetPosition = Self.Position + dir * 5;

        MoveTo(Date.TargetPosition);
    }

    public void AttackRandomMove()
    {
        Date.AttackRandomPosition = GetRandomPointAroundGivenPoint(Self.Position,
            1000, 1500);

        MoveTo(Date.AttackRandomPosition);
    }

    /// <summary>
    /// Reuses the point stored by the last AttackRandomMove without choosing a new one.
    /// </summary>
    public void MoveToAttackRandom()
    {
        MoveTo(Date.AttackRandomPosition);
    }

    public void MoveTo(ViInt3 targetPosition)
    {
        // Destinations closer than 1000 (squared distance under 1,000,000) do not navigate;
        // MoveEnd is raised at once instead.
        if(ViMath2D.Length2(Self.Position,targetPosition) < 1000000L)
        {
            Self.EventHandler.Notify((int)EEntityEvent.MoveEnd, null);
            return;
        }

        route.Clear();
        int waypointDistance = 500;
        // The route is built with waypoints spaced 500 apart and handed to Self.Move.
        SpaceControllor.CurrentSpace.Navigator.Navigate(Self.Position, targetPosition, (uint)waypointDistance, route);
        Self.Move(route);

    }

    /// <summary>
    /// Only switches the AI state; no movement is issued here.
    /// </summary>
    public void MoveToPositio()
    {
        ChangeAIState(AIStateMode.MoveToPosition);
    }
}
