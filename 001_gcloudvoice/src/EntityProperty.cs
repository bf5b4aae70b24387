/*
 * Holds one game unit's stats as Int32PropertyEx values bound to slots of a shared PropertyArray,
 * and derives the totals the rest of the game reads. The constructor only binds fields to slots.
 * Init must then be called with an EntityStruct. It stores that struct, registers the bound and
 * change callbacks, and only then writes the base values, so those writes happen with the
 * callbacks already attached. Many stats are split into parts 0, 1 and 2 that the getters add
 * together: part 0 holds the base from the info struct plus level growth. The callbacks chain:
 * gaining exp raises the level, the level applies growth rows, max-HP or max-MP changes rescale
 * current HP or MP, and speed changes are pushed to the unit's controller.
 */
using UnityEngine;

/*
 * 用于处理角色属性计算的类，包括算法等。
*/
public class EntityProperty
{
    public static int MinMoveSpeed = 1000; //角色的最小移动速度
    /// <summary>
    /// Upper bound on the summed move speed. Each move-speed part's max callback subtracts the
    /// other two parts from this value.
    /// </summary>
    public static int MaxMoveSpeed = 7500; //角色的最大移动速度
    /// <summary>
    /// Cap on the minInterval value that SetAttackSpeedCallback passes to the controller.
    /// </summary>
    public static int MaxAtkSpeed = 2500; //角色的最大攻击速度
    public GameUnit _entity;
    /// <summary>
    /// Set by Init and read by the level and exp callbacks for MaxLevel and the growth table, so
    /// level or exp must not change before Init has run.
    /// </summary>
    public EntityStruct _info;

    public Int32PropertyEx _faction;
    public Int32PropertyEx _level;
    public Int32PropertyEx _hp;
    public Int32PropertyEx _mp;
    public Int32PropertyEx _view;
    public Int32PropertyEx _energy;

    public Int32PropertyEx _maxEnergy;

    //HP
    public Int32PropertyEx _maxHP0;
    /// <summary>
    /// Parts 0, 1 and 2 are added by MaxHP. Only part 2 has a set-callback (SetMaxHPCallback), so a
    /// change to part 0 or part 1 does not rescale current HP by itself.
    /// </summary>
    public Int32PropertyEx _maxHP1;
    public Int32PropertyEx _maxHP2;

    //MP
    public Int32PropertyEx _maxMP0;
    public Int32PropertyEx _maxMP1;
    public Int32PropertyEx _maxMP2;

    //移动
    public Int32PropertyEx _moveSpeed0;
    /// <summary>
    /// The three parts are summed by MoveSpeed and bounded against each other. Part 1 may go down
    /// to -3000 for slowdowns, while parts 0 and 2 stay at 0 or above.
    /// </summary>
    public Int32PropertyEx _moveSpeed1;
    public Int32PropertyEx _moveSpeed2;

    //物理攻击
    public Int32PropertyEx _physicsAtkSpeed0;
    /// <summary>
    /// Each part is bounded to 0..1000 by its callbacks. Part 2 also receives the amounts derived
    /// from _physicsAtkSpeedPerc.
    /// </summary>
    public Int32PropertyEx _physicsAtkSpeed1;
    public Int32PropertyEx _physicsAtkSpeed2;
    /// <summary>
    /// A change here is turned into a flat change of _physicsAtkSpeed2, scaled by part 0, in
    /// SetAttackSpeedPercCallback.
    /// </summary>
    public Int32PropertyEx _physicsAtkSpeedPerc;
    public Int32PropertyEx _physicsAtk0;
    public Int32PropertyEx _physicsAtk1;
    public Int32PropertyEx _physicsAtk2;
    public Int32PropertyEx _physicsAtkPerc;

    //魔法攻击
    public Int32PropertyEx _magicAtk0;
    public Int32PropertyEx _magicAtk1;
    public Int32PropertyEx _magicAtk2;
    public Int32PropertyEx _magicAtkPerc;

    //物理防御
    public Int32PropertyEx _physicsDef0;
    public Int32PropertyEx _physicsDef1;
    public Int32PropertyEx _physicsDef2;
    public Int32PropertyEx _physicsDefPerc;
    
    //魔法防御
    public Int32PropertyEx _magicDef0;
    public Int32PropertyEx _magicDef1;
    public Int32PropertyEx _magicDef2;
    public Int32PropertyEx _magicDefPerc;

    //物理穿透
    public Int32PropertyEx _physicsPenetrate0;
    public Int32PropertyEx _physicsPenetrate1;
    public Int32PropertyEx _physicsPenetrate2;
    public Int32PropertyEx _physicsPenetratePerc;

    //魔法穿透
    public Int32PropertyEx _magicPenetrate0;
    public Int32PropertyEx _magicPenetrate1;
    public Int32PropertyEx _magicPenetrate2;
    public Int32PropertyEx _magicPenetratePerc;

    //物理暴击
    public Int32PropertyEx _physicsCritPerc;
    public Int32PropertyEx _physicsCritProbability;

    public Int32PropertyEx _physicsJookProbability;
    public Int32PropertyEx _physicsMissProbability;

    public Int32PropertyEx _physicsDmgPerc;
    public Int32PropertyEx _physicsDmgedPerc;

    public Int32PropertyEx _physicsVampire;

    //魔法暴击
    public Int32PropertyEx _magicCritPerc;
    public Int32PropertyEx _magicCritProbability;

    public Int32PropertyEx _magicJookProbability;
    public Int32PropertyEx _magicMissProbability;

    public Int32PropertyEx _magicDmgPerc;
    public Int32PropertyEx _magicDmgedPerc;

    public Int32PropertyEx _magicVampire;

    //其他属性
    public Int32PropertyEx _physicsAtkDist;
    public Int32PropertyEx _physicsAtkProbeDist;
    public Int32PropertyEx _physicsAtkChaseFleeDist;
    public Int32PropertyEx _bodyRadius;

    public Int32PropertyEx _exp;
    public Int32PropertyEx _maxExp;
    public Int32PropertyEx _gold;
    public Int32PropertyEx _goldRecoverValue;

    public Int32PropertyEx _reviveTime;
    public Int32PropertyEx _hpRecoverPerc; //默认值为1000
    public Int32PropertyEx _mpRecoverPerc;
    public Int32PropertyEx _energyRecoverPerc;
    public Int32PropertyEx _hpRecoverValue;
    public Int32PropertyEx _mpRecoverValue;
    public Int32PropertyEx _energyRecoverValue;

    public Int32PropertyEx _monsterExtraDmg;

    public Int32PropertyEx _shieldValue;

    /// <summary>
    /// Binds every field to its EntityPropertyDef slot in propertyArray, so the stored numbers live
    /// in the array and are shared with anything else using it. No values or callbacks are set
    /// here; Init does that.
    /// </summary>
    public EntityProperty(GameUnit entity, PropertyArray propertyArray)
    {
        _entity = entity;
        _faction = new Int32PropertyEx(EntityPropertyDef.Faction, propertyArray);
        _level = new Int32PropertyEx(EntityPropertyDef.Level, propertyArray);
        _hp = new Int32PropertyEx(EntityPropertyDef.HP, propertyArray);
        _mp = new Int32PropertyEx(EntityPropertyDef.MP, propertyArray);
        _view = new Int32PropertyEx(EntityPropertyDef.View, propertyArray);
        _energy = new Int32PropertyEx(EntityPropertyDef.Energy, propertyArray);
        _maxEnergy = new Int32PropertyEx(EntityPropertyDef.MaxEnergy, propertyArray);
        _energyRecoverPerc = new Int32PropertyEx(EntityPropertyDef.EnergyRecoverPerc, propertyArray);
        _energyRecoverValue = new Int32PropertyEx(EntityPropertyDef.EnergyRecoverValue, propertyArray);
        
        //maxHP
        _maxHP0 = new Int32PropertyEx(EntityPropertyDef.MaxHP0, propertyArray);
        _maxHP1 = new Int32PropertyEx(EntityPropertyDef.MaxHP1, propertyArray);
        _maxHP2 = new Int32PropertyEx(EntityPropertyDef.MaxHP2, propertyArray);
        
        //maxMP
        _maxMP0 = new Int32PropertyEx(EntityPropertyDef.MaxMP0, propertyArray);
        _maxMP1 = new Int32PropertyEx(EntityPropertyDef.MaxMP1, propertyArray);
        _maxMP2 = new Int32PropertyEx(EntityPropertyDef.MaxMP2, propertyArray);

        //移动
        _moveSpeed0 = new Int32PropertyEx(EntityPropertyDef.MoveSpeed0, propertyArray);
        _moveSpeed1 = new Int32PropertyEx(EntityPropertyDef.MoveSpeed1, propertyArray);
        _moveSpeed2 = new Int32PropertyEx(EntityPropertyDef.MoveSpeed2, propertyArray);

        //物理攻击
        _physicsAtkSpeed0 = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkSpeed0, propertyArray);
        _physicsAtkSpeed1 = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkSpeed1, propertyArray);
        _physicsAtkSpeed2 = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkSpeed2, propertyArray);
        _physicsAtkSpeedPerc = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkSpeedPerc, propertyArray);
        _physicsAtk0 = new Int32PropertyEx(EntityPropertyDef.PhysicsAtk0, propertyArray);
        _physicsAtk1 = new Int32PropertyEx(EntityPropertyDef.PhysicsAtk1, propertyArray);
        _physicsAtk2 = new Int32PropertyEx(EntityPropertyDef.PhysicsAtk2, propertyArray);
        _physicsAtkPerc = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkPerc, propertyArray);
        _physicsVampire = new Int32PropertyEx(EntityPropertyDef.PhysicsVampire, propertyArray);

        //魔法攻击
        _magicAtk0 = new Int32PropertyEx(EntityPropertyDef.MagicAtk0, propertyArray);
        _magicAtk1 = new Int32PropertyEx(EntityPropertyDef.MagicAtk1, propertyArray);
        _magicAtk2 = new Int32PropertyEx(EntityPropertyDef.MagicAtk2, propertyArray);
        _magicAtkPerc = new Int32PropertyEx(EntityPropertyDef.MagicAtkPerc, propertyArray);
        _magicVampire = new Int32PropertyEx(EntityPropertyDef.MagicVampire, propertyArray);

        //物理防御
        _physicsDef0 = new Int32PropertyEx(EntityPropertyDef.PhysicsDef0, propertyArray);
        _physicsDef1 = new Int32PropertyEx(EntityPropertyDef.PhysicsDef1, propertyArray);
        _physicsDef2 = new Int32PropertyEx(EntityPropertyDef.PhysicsDef2, propertyArray);
        _physicsDefPerc = new Int32PropertyEx(EntityPropertyDef.PhysicsDefPerc, propertyArray);
        
        //魔法防御
        _magicDef0 = new Int32PropertyEx(EntityPropertyDef.MagicDef0, propertyArray);
        _magicDef1 = new Int32PropertyEx(EntityPropertyDef.MagicDef1, propertyArray);
        _magicDef2 = new Int32PropertyEx(EntityPropertyDef.MagicDef2, propertyArray);
        _magicDefPerc = new Int32PropertyEx(EntityPropertyDef.MagicDefPerc, propertyArray);

        //物理穿透
        _physicsPenetrate0 = new Int32PropertyEx(EntityPropertyDef.PhysicsPenetrate0, propertyArray);
        _physicsPenetrate1 = new Int32PropertyEx(EntityPropertyDef.PhysicsPenetrate1, propertyArray);
        _physicsPenetrate2 = new Int32PropertyEx(EntityPropertyDef.PhysicsPenetrate2, propertyArray);
        _physicsPenetratePerc = new Int32PropertyEx(EntityPropertyDef.PhysicsPenetratePerc, propertyArray);

        //魔法穿透
        _magicPenetrate0 = new Int32PropertyEx(EntityPropertyDef.MagicPenetrate0, propertyArray);
        _magicPenetrate1 = new Int32PropertyEx(EntityPropertyDef.MagicPenetrate1, propertyArray);
        _magicPenetrate2 = new Int32PropertyEx(EntityPropertyDef.MagicPenetrate2, propertyArray);
        _magicPenetratePerc = new Int32PropertyEx(EntityPropertyDef.MagicPenetratePerc, propertyArray);

        //物理暴击
        _physicsCritPerc = new Int32PropertyEx(EntityPropertyDef.PhysicsCritPerc, propertyArray);
        _physicsCritProbability = new Int32PropertyEx(EntityPropertyDef.PhysicsCritProbability, propertyArray);
        _physicsJookProbability = new Int32PropertyEx(EntityPropertyDef.PhysicsJookProbability, propertyArray);
        _physicsMissProbability = new Int32PropertyEx(EntityPropertyDef.PhysicsMissProbability, propertyArray);
        _physicsDmgPerc = new Int32PropertyEx(EntityPropertyDef.PhysicsDmgPerc, propertyArray);
        _physicsDmgedPerc = new Int32PropertyEx(EntityPropertyDef.PhysicsDmgedPerc, propertyArray);

        //魔法
        _magicCritPerc = new Int32PropertyEx(EntityPropertyDef.MagicCritPerc, propertyArray);
        _magicCritProbability = new Int32PropertyEx(EntityPropertyDef.MagicCritProbability, propertyArray);
        _magicJookProbability = new Int32PropertyEx(EntityPropertyDef.MagicJookProbability, propertyArray);
        _magicMissProbability = new Int32PropertyEx(EntityPropertyDef.MagicMissProbability, propertyArray);
        _magicDmgPerc = new Int32PropertyEx(EntityPropertyDef.MagicDmgPerc, propertyArray);
        _magicDmgedPerc = new Int32PropertyEx(EntityPropertyDef.MagicDmgedPerc, propertyArray);

        //其他属性
        _physicsAtkDist = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkDist, propertyArray);
        _physicsAtkProbeDist = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkProbeDist, propertyArray);
        _physicsAtkChaseFleeDist = new Int32PropertyEx(EntityPropertyDef.PhysicsAtkChaseFleeDist, propertyArray);
        _bodyRadius = new Int32PropertyEx(EntityPropertyDef.BodyRadius, propertyArray);

        _exp = new Int32PropertyEx(EntityPropertyDef.Exp, propertyArray);
        _maxExp = new Int32PropertyEx(EntityPropertyDef.MaxExp, propertyArray);
        _gold = new Int32PropertyEx(EntityPropertyDef.Gold, propertyArray);
        _goldRecoverValue = new Int32PropertyEx(EntityPropertyDef.GoldRecoverValue, propertyArray);
        _reviveTime = new Int32PropertyEx(EntityPropertyDef.ReviveTime, propertyArray);
        _hpRecoverPerc = new Int32PropertyEx(EntityPropertyDef.HPRecoverPerc, propertyArray);
        _mpRecoverPerc = new Int32PropertyEx(EntityPropertyDef.MPRecoverPerc, propertyArray);
        _hpRecoverValue = new Int32PropertyEx(EntityPropertyDef.HPRecoverValue, propertyArray);
        _mpRecoverValue = new Int32PropertyEx(EntityPropertyDef.MPRecoverValue, propertyArray);
        _monsterExtraDmg = new Int32PropertyEx(EntityPropertyDef.MonsterExtraDmg, propertyArray);

        _shieldValue = new Int32PropertyEx(EntityPropertyDef.SheildValue, propertyArray);
    }

    /// <summary>
    /// Values are fixed point with 1000 as one unit, as the existing comments on attack speed and
    /// max exp show. Perc fields start at 1000, the neutral multiplier, except the penetrate
    /// percentages, which start at 0.
    /// </summary>
    public void Init(EntityStruct info)
    {
        // 初始化回调
        _info = info;
        // The callbacks are registered before any SetValue below, so the base values are written
        // with the min/max bounds and change reactions already in place.
        SetCallback();

        // 给基础属性赋值
        _level.SetValue(1);
        _maxHP0.SetValue(info.HP);
        _maxMP0.SetValue(info.MP);
        _maxEnergy.SetValue(info.MaxEnergy);
        // Current HP starts at the larger of info.HP and 1000, while the HP bound comes from
        // MaxHP, which _maxHP0 has already fed just above.
        _hp.SetValue(ViMathDefine.Max(info.HP, 1000));
        _mp.SetValue(ViMathDefine.Max(info.MP, 1000));
        _view.SetValue(ViMathDefine.Max(info.View, 1000));
        _energy.SetValue(info.Energy);
        // Energy recovery percentage is floored at 1000. HP and MP recovery percentages are fixed
        // at 1000, and the recovery amounts are floored at 0.
        _energyRecoverPerc.SetValue(ViMathDefine.Max(1000, info.EnergyRecoverPerc));
        _energyRecoverValue.SetValue(info.EnergyRecoverValue);
        _hpRecoverPerc.SetValue(1000);
        _mpRecoverPerc.SetValue(1000);
        _hpRecoverValue.SetValue(ViMathDefine.Max(0, info.HPRecoverValue));
        _mpRecoverValue.SetValue(ViMathDefine.Max(0, info.MPRecoverValue));

        _moveSpeed0.SetValue(ViMathDefine.Max(info.MoveSpeed, 1000));

        _physicsAtkSpeed0.SetValue(ViMathDefine.Max(info.PhysicsAtkSpeed, 100));  // 最小攻击速度为0.1秒一次
        _physicsAtk0.SetValue(info.PhysicsAtk);
        _physicsAtkPerc.SetValue(1000);
        _physicsDef0.SetValue(info.PhysicsDef);
        _physicsDefPerc.SetValue(1000);
        _physicsVampire.SetValue(info.PhysicsVampire);

        _magicAtk0.SetValue(info.MagicAtk);
        _magicAtkPerc.SetValue(1000);
        _magicDef0.SetValue(info.MagicDef);
        _magicDefPerc.SetValue(1000);
        _magicVampire.SetValue(info.MagicVampire);

        _physicsPenetrate0.SetValue(ViMathDefine.Max(info.PhysicsPenetrate, 0));
        _physicsPenetratePerc.SetValue(0);
        _magicPenetrate0.SetValue(ViMathDefine.Max(info.MagicPenetrate, 0));
        _magicPenetratePerc.SetValue(0);

        // With 1000 as the neutral multiplier, crit multipliers start at no less than 2000. For
        // example, info.PhysicsCritPerc 1500 becomes 2000, and 2500 is kept.
        _physicsCritPerc.SetValue(ViMathDefine.Max(2000, info.PhysicsCritPerc));
        _physicsCritProbability.SetValue(0);
        _physicsJookProbability.SetValue(ViMathDefine.Max(0, info.PhysicsJookProbability));
        _physicsMissProbability.SetValue(ViMathDefine.Max(0, info.PhysicsMissProbability));
        _physicsDmgPerc.SetValue(1000);
        _physicsDmgedPerc.SetValue(1000);
        
        _magicCritPerc.SetValue(ViMathDefine.Max(2000, info.MagicCritPerc));
        _magicCritProbability.SetValue(0);
        _magicJookProbability.SetValue(ViMathDefine.Max(0, info.MagicJookProbability));
        _magicMissProbability.SetValue(ViMathDefine.Max(0, info.MagicMissProbability));
        _magicDmgPerc.SetValue(1000);
        _magicDmgedPerc.SetValue(1000);

        // The next three writes must stay in this order, because each floor reads the value set
        // just before it. For example, info.PhysicsAtkDist 150 gives 200, the probe distance is
        // then at least 201, and the flee distance at least 202, which keeps attack < probe <
        // chase-flee.
        _physicsAtkDist.SetValue(ViMathDefine.Max(200, info.PhysicsAtkDist));
        _physicsAtkProbeDist.SetValue(ViMathDefine.Max(_physicsAtkDist.Value+1, info.PhysicsAtkProbeDist));
        _physicsAtkChaseFleeDist.SetValue(ViMathDefine.Max(_physicsAtkProbeDist.Value+1, info.PhysicsAtkChaseFleeDist));
        // The body radius is clamped into 0..ViAreaInterface.BodyRadiusMax.
        _bodyRadius.SetValue(ViMathDefine.Clamp(info.BodyRadius, 0, ViAreaInterface.BodyRadiusMax));

        _maxExp.SetValue(ViMathDefine.Max(1000, info.MaxExp));  // 1级的满经验值为1
        _exp.SetValue(info.Exp);
        _gold.SetValue(info.Gold);
        _goldRecoverValue.SetValue(info.GoldRecoverValue);

        // Revive time is floored at 3000, which is three units in the thousandths scale.
        _reviveTime.SetValue(ViMathDefine.Max(3000, info.ReviveTime));

        _shieldValue.SetValue(0);
    }

    #region 接口
    public int Faction
    {
        get { return _faction.Value; }
        set { _faction.SetValue(value); }
    }

    public int Level
    {
        get { return _level.Value; }
        set { _level.SetValue(value); }
    }

    public int HP { get { return _hp.Value; } }
    public int MP { get { return _mp.Value; } }
    public int Energy { get { return _energy.Value; } }
    public int MaxEnergy { get { return _maxEnergy.Value; } }
    public int View { get { return _view.Value; } }

    /// <summary>
    /// The sum of the three parts is floored at 1, so MaxHP and MaxMP are never zero. Both serve as
    /// the denominator of the ratio in the HP and MP rescaling code.
    /// </summary>
    public int MaxHP { get { return ViMathDefine.Max(1, _maxHP0.Value + _maxHP1.Value + _maxHP2.Value); } }
    public int MaxMP { get { return ViMathDefine.Max(1, _maxMP0.Value + _maxMP1.Value + _maxMP2.Value); } }

    /// <summary>
    /// The raw sum of the parts. The callbacks on each part keep this sum from going past
    /// MaxMoveSpeed while the parts stay in range.
    /// </summary>
    public int MoveSpeed { get { return _moveSpeed0.Value + _moveSpeed1.Value + _moveSpeed2.Value; } }

    /// <summary>
    /// Also read inside SetAttackSpeedCallback, where it already includes the change being
    /// reported.
    /// </summary>
    public int PhysicsAttackSpeed { get { return _physicsAtkSpeed0.Value + _physicsAtkSpeed1.Value + _physicsAtkSpeed2.Value; } }
    public int PhysicsAttack { get { return _physicsAtk0.Value + _physicsAtk1.Value + _physicsAtk2.Value; } }
    public int PhysicsAtkPerc { get{ return _physicsAtkPerc.Value; } }
    public int PhysicsDef { get { return _physicsDef0.Value + _physicsDef1.Value + _physicsDef2.Value; } }
    public int PhysicsDefPerc { get{ return _physicsDefPerc.Value; } }
    public int PhysicsPenetrate { get { return _physicsPenetrate0.Value + _physicsPenetrate1.Value + _physicsPenetrate2.Value; } }
    public int PhysicsPenetratePerc { get{ return _physicsPenetratePerc.Value; } }
    public int PhysicsCritPerc { get { return _physicsCritPerc.Value; } }
    public int PhysicsCritProbability { get { return _physicsCritProbability.Value; } }
    public int PhysicsJookProbability { get { return _physicsJookProbability.Value; } }
    public int PhysicsMissProbability { get { return _physicsMissProbability.Value; } }
    public int PhysicsDmgPerc { get { return _physicsDmgPerc.Value; } }
    public int PhysicsDmgedPerc { get { return _physicsDmgedPerc.Value; } }

    public int MagicAttack { get { return _magicAtk0.Value + _magicAtk1.Value + _magicAtk2.Value; } }
    public int MagicDef { get { return _magicDef0.Value + _magicDef1.Value + _magicDef2.Value; } }
    public int MagicPenetrate { get { return _magicPenetrate0.Value + _magicPenetrate1.Value + _magicPenetrate2.Value; } }
    public int MagicAtkPerc { get { return _magicAtkPerc.Value; } }
    public int MagicDefPerc { get { return _magicDefPerc.Value; } }
    public int MagicPenetratePerc { get { return _magicPenetratePerc.Value; } }
    public int MagicCritPerc { get { return _magicCritPerc.Value; } }
    public int MagicCritProbability { get { return _magicCritProbability.Value; } }
    public int MagicJookProbability { get { return _magicJookProbability.Value; } }
    public int MagicMissProbability { get { return _magicMissProbability.Value; } }
    public int MagicDmgPerc { get { return _magicDmgPerc.Value; } }
    public int MagicDmgedPerc { get { return _magicDmgedPerc.Value; } }

    public int PhysicsAttackDist { get { return _physicsAtkDist.Value; } } //攻击距离
    public int PhysicsAttackProbeDist { get { return _physicsAtkProbeDist.Value; } } //探测距离
    /// <summary>
    /// One below the attack distance, so the chase stops just inside attack range. For example, an
    /// attack distance of 200 gives a stop distance of 199.
    /// </summary>
    public int PhysicsAttackChaseStopDist { get { return _physicsAtkDist.Value - 1; } } //追击停止距离
    public int PhysicsAttackChaseFleeDist { get { return _physicsAtkChaseFleeDist.Value; } } //追击逃跑距离
    public int BodyRadius { get { return _bodyRadius.Value; } } //角色体积半径

    public int Exp { get { return _exp.Value; } }
    public int MaxExp { get { return _maxExp.Value; } }
    public int Gold { get { return _gold.Value; } }
    public int GoldRecoverValue { get { return _goldRecoverValue.Value; } }

    public int ReviveTime { get { return _reviveTime.Value; } }
    public int HPRecoverPerc { get { return _hpRecoverPerc.Value; } }
    public int MPRecoverPerc { get { return _mpRecoverPerc.Value; } }
    public int EnergyRecoverPerc { get { return _energyRecoverPerc.Value; } }
    public int HPRecoverValue { get { return _hpRecoverValue.Value; } }
    public int MPRecoverValue { get { return _mpRecoverValue.Value; } }
    public int EnergyRecoverValue { get { return _energyRecoverValue.Value; } }
    public int MonsterExtraDmg { get { return _monsterExtraDmg.Value; } }

    public int PhysicsVampire { get { return _physicsVampire.Value; } }
    public int MagicVampire { get { return _magicVampire.Value; } }

    public int PhysicsAtkSpeedPerc { get { return _physicsAtkSpeedPerc.Value; } }
    public int SheildValue { get { return _shieldValue.Value; } }

    /// <summary>
    /// Both getters return the same fields as PhysicsVampire and MagicVampire.
    /// </summary>
    public int PhysicsVampirePerc { get { return _physicsVampire.Value; } } //吸血率 
    public int MagicVampirePerc { get { return _magicVampire.Value; } } //吸血率 
    #endregion

    /// <summary>
    /// Each field gets a set-callback (old value, new value), a pair of min/max callbacks, or both.
    /// Passing null to the HP and MP set-callbacks leaves them with bounds only.
    /// </summary>
    private void SetCallback()
    {
        //等级Value
        _level.SetCallback(SetLevelCallback);
        // The level is bounded to 0.._info.MaxLevel, which is why _info has to be stored before
        // this call.
        _level.SetCallback(GetMinLevelCallback, GetMaxLevelCallback);

        //血量
        _hp.SetCallback(null);
        // HP is kept within 0..MaxHP, and the upper bound follows later max-HP changes because it
        // is computed on each call.
        _hp.SetCallback(GetMinHPCallback, GetMaxHPCallback);
        
        //蓝量
        _mp.SetCallback(null);
        _mp.SetCallback(GetMinMPCallback, GetMaxMPCallback);

        //最大血量
        _maxHP2.SetCallback(SetMaxHPCallback);

        //最大蓝量
        _maxMP2.SetCallback(SetMaxMPCallback);

        //血量回复
        _hpRecoverValue.SetCallback(SetHPRecoverValueCallback);

        //蓝量回复
        _mpRecoverValue.SetCallback(SetMPRecoverValueCallback);

        //移动速度
        _moveSpeed0.SetCallback(SetMoveSpeedCallback);
        // Part 1 uses its own lower bound of -3000. Parts 0 and 2 share a lower bound of 0, and
        // each part gets its own upper bound.
        _moveSpeed0.SetCallback(GetMinMoveSpeedCallback, GetMaxMoveSpeed0Callback);
        _moveSpeed1.SetCallback(SetMoveSpeedCallback);
        _moveSpeed1.SetCallback(GetMinMoveSpeed1Callback, GetMaxMoveSpeed1Callback);
        _moveSpeed2.SetCallback(SetMoveSpeedCallback);
        _moveSpeed2.SetCallback(GetMinMoveSpeedCallback, GetMaxMoveSpeed2Callback);

        //物理攻击速度
        _physicsAtkSpeed0.SetCallback(SetAttackSpeedCallback);
        // All three attack-speed parts share the bounds 0..1000 and the same set-callback.
        _physicsAtkSpeed0.SetCallback(GetMinPhysicsAttackCallback, GetMaxPhysicsAttackCallback);
        _physicsAtkSpeed1.SetCallback(SetAttackSpeedCallback);
        _physicsAtkSpeed1.SetCallback(GetMinPhysicsAttackCallback, GetMaxPhysicsAttackCallback);
        _physicsAtkSpeed2.SetCallback(SetAttackSpeedCallback);
        _physicsAtkSpeed2.SetCallback(GetMinPhysicsAttackCallback, GetMaxPhysicsAttackCallback);

        //物理攻击速度（百分比）
        _physicsAtkSpeedPerc.SetCallback(SetAttackSpeedPercCallback);

        //物理暴击概率
        _physicsCritProbability.SetCallback(GetMinProbability, GetMaxProbability);
        // The crit probability above and these five probability fields are all bounded to 0..100.
        _physicsJookProbability.SetCallback(GetMinProbability, GetMaxProbability);
        _physicsMissProbability.SetCallback(GetMinProbability, GetMaxProbability);

        //魔法暴击概率
        _magicCritProbability.SetCallback(GetMinProbability, GetMaxProbability);
        _magicJookProbability.SetCallback(GetMinProbability, GetMaxProbability);
        _magicMissProbability.SetCallback(GetMinProbability, GetMaxProbability);

        //表示经验值的Value
        _exp.SetCallback(SetExpCallback);

        //表示能量的Value
        _energy.SetCallback(SetEnergyCallback);
    }

    //最小等级
    private int GetMinLevelCallback()
    {
        return 0;
    }

    //最大等级
    private int GetMaxLevelCallback()
    {
        // Read on each call, so the bound always follows the info struct stored by Init.
        return _info.MaxLevel;
    }

    //设置等级回调
    private void SetLevelCallback(int oldLevel, int newLevel)
    {
        // Without a growth table the level may still change, but no growth is applied.
        GrowthStruct growthData = _info.GrowthFKey.PData;
        if (growthData == null)
        {
            return;
        }

        // Level decreases and targets above MaxLevel apply no growth.
        if (newLevel < oldLevel || newLevel > _info.MaxLevel)
        {
            return;
        }

        // Applies one growth row per level gained. GrowthList[i] holds the growth for going from
        // level i to i+1, so going from 3 to 5 applies rows 3 and 4.
        for (int i = oldLevel; i < newLevel; i++)
        {
            // The index relies on GrowthList having at least MaxLevel entries. The level bound and
            // the check above keep i below MaxLevel.
            GrowthValue g = growthData.GrowthList[i];

            // 先赋值非联动属性
            ViFactor hpFactor = new ViFactor(HP, MaxHP);
            _maxHP0.ModifyValue(g.HPGrowth);
            int newHP = (hpFactor * MaxHP).integer;
            _hp.SetValue(newHP);

            ViFactor mpFactor = new ViFactor(MP, MaxMP);
            _maxMP0.ModifyValue(g.MPGrowth);
            int newMP = (mpFactor * MaxMP).integer;
            _mp.SetValue(newMP);

            // Revive time, defences and physical attack grow in part 0, the same part Init seeds
            // from the info struct.
            _reviveTime.ModifyValue(g.ReviveTimeGrowth);
            
            _physicsDef0.ModifyValue(g.PhysicsDefGrowth);
            _physicsAtk0.ModifyValue(g.PhysicsAttackGrowth);
            _magicDef0.ModifyValue(g.MagicDefGrowth);

            // 升级联动的属性
            _maxExp.ModifyValue(g.ExpGrowth);
        }
    }

    //最小血量
    private int GetMinHPCallback()
    {
        // HP and MP bounds are 0 up to their current maximum. The maxima come from MaxHP and
        // MaxMP, so they are never below 1.
        return 0;
    }

    //最大血量
    private int GetMaxHPCallback()
    {
        return MaxHP;
    }

    //最小蓝量
    private int GetMinMPCallback()
    {
        return 0;
    }

    //最大蓝量
    private int GetMaxMPCallback()
    {
        return MaxMP;
    }

    //经验值
    private void SetExpCallback(int oldExp, int newExp)
    {
        // Level-ups are driven from here. Exp that reaches MaxExp is spent level by level, and the
        // remainder is written back into _exp.
        GrowthStruct growthData = _info.GrowthFKey.PData;
        if (growthData == null)
        {
            return;
        }

        // 已升至最大等级
        if (Level == _info.MaxLevel)
        {
            // At max level the exp change is left as written, with no level-up.
            return;
        }

        // 经验值未满足升级条件
        if (newExp < MaxExp)
        {
            // Below the threshold nothing happens. The same check stops the re-entry caused by the
            // _exp.SetValue calls further down, if those calls fire this callback again.
            return;
        }

        // 循环升级
        int tempExp = newExp;
        // A do-while, because the check above already guarantees at least one level-up.
        do
        {
            // Each _level.ModifyValue(1) can run SetLevelCallback, which adds ExpGrowth to
            // _maxExp, so the next pass subtracts the new level's MaxExp. For example, MaxExp
            // 1000, exp 2500 and ExpGrowth 500 give 1500 left at MaxExp 1500, then 0 left at
            // MaxExp 2000: two levels gained, and exp ends at 0.
            tempExp -= MaxExp;
            _level.ModifyValue(1);
        } while (tempExp >= MaxExp && Level < _info.MaxLevel);

        //升至满级经验条锁定
        if (Level == _info.MaxLevel)
        {
            // Once max level is reached, any remaining exp is dropped and the bar is held full at
            // MaxExp.
            _exp.SetValue(MaxExp);
            return;
        }

        // The remainder is below the current MaxExp here, so a re-entering exp callback returns at
        // its threshold check.
        _exp.SetValue(tempExp);
    }

    //能量
    private void SetEnergyCallback(int oldEnergy, int newEnergy)
    {
        // Energy has no min/max callbacks, so an overshoot is pulled back to MaxEnergy here after
        // the write.
        if (newEnergy >= MaxEnergy)
        {
            _energy.SetValue(MaxEnergy);
        }
    }

    //移动速度0回调
    private int GetMinMoveSpeedCallback()
    {
        return 0;
    }

    //移动速度1回调
    private int GetMinMoveSpeed1Callback()
    {
        // The only negative lower bound among the move-speed parts, which lets part 1 hold
        // slowdowns of up to 3000.
        return -3000;
    }

    //移动速度0回调
    private int GetMaxMoveSpeed0Callback()
    {
        // Each part's upper bound is whatever MaxMoveSpeed leaves after the other two parts,
        // floored at 0. For example, part 1 at 1000 and part 2 at 500 cap part 0 at 6000. A
        // negative part 1 raises the caps on the other parts.
        return ViMathDefine.Max(0, MaxMoveSpeed - _moveSpeed1.Value - _moveSpeed2.Value);
    }

    //移动速度1回调
    private int GetMaxMoveSpeed1Callback()
    {
        return ViMathDefine.Max(0, MaxMoveSpeed - _moveSpeed0.Value - _moveSpeed2.Value);
    }

    //移动速度2回调
    private int GetMaxMoveSpeed2Callback()
    {
        return ViMathDefine.Max(0, MaxMoveSpeed - _moveSpeed0.Value - _moveSpeed1.Value);
    }

    //移动速度回调过程
    private void SetMoveSpeedCallback(int oldValue, int newValue)
    {
        // Any change to any part sends the full summed speed to the unit's controller, not the
        // changed part alone.
        _entity.EntityControllor.SetMoveSpeed(MoveSpeed);
    }

    //物理攻击速度0回调
    private int GetMinPhysicsAttackCallback()
    {
        return 0;
    }

    //物理攻击速度0回调
    private int GetMaxPhysicsAttackCallback()
    {
        // Each attack-speed part is capped at 1000 on its own, so the three parts together cannot
        // exceed 3000.
        return 1000;
    }

    //攻速设置回调
    private void SetAttackSpeedCallback(int oldValue, int newValue)
    {
        // 攻击间隔，不速度越快，间隔越小
        int deltaSpeed = newValue - oldValue;
        // PhysicsAttackSpeed already contains the new value, so subtracting the delta gives the
        // total before this change, floored at 100. For example, part 2 moving from 0 to 200 with
        // a new total of 800 gives 600.
        int maxInterval = ViMathDefine.Max(100, PhysicsAttackSpeed - deltaSpeed);
        // The current total, capped at MaxAtkSpeed. In the example above this is min(800, 2500) =
        // 800.
        int minInterval = ViMathDefine.Min(PhysicsAttackSpeed, MaxAtkSpeed);
        _entity.EntityControllor.SetAttackSpeed(maxInterval, minInterval);
    }

    //物理攻击速度影响（%）
    private void SetAttackSpeedPercCallback(int oldValue, int newValue)
    {
        // The percentage delta is applied to part 0 only and added to part 2. For example, part 0
        // at 800 with the percentage going from 1000 to 1200 gives 200 × 800 / 1000 = 160 added to
        // part 2. Part 2's bounds of 0..1000 still apply to the result.
        int deltaSpeed = ViIntMath.Divide((newValue - oldValue) * _physicsAtkSpeed0.Value, 1000);
        _physicsAtkSpeed2.ModifyValue(deltaSpeed);
    }

    //HP回复设置回调
    private void SetHPRecoverValueCallback(int oldValue, int newValue)
    {
        // Any change to the HP recovery amount, including the one made in Init, asks the unit to
        // start HP recovery.
        _entity.StartHPRecover();
    }

    //MP回复设置回调
    private void SetMPRecoverValueCallback(int oldValue, int newValue)
    {
        // The MP counterpart of the HP recovery reaction above.
        _entity.StartMPRecover();
    }

    //最大HP的回调
    private void SetMaxHPCallback(int oldValue, int newValue)
    {
        // 血量等比缩放
        ViFactor factor = new ViFactor(HP, MaxHP - (newValue - oldValue));
        // This runs after _maxHP2 has changed, so the old maximum is rebuilt as MaxHP minus the
        // delta. For example, part 2 going from 0 to 200 with MaxHP now 1200 gives an old max of
        // 1000, and HP 500 becomes 600.
        int newHP = (factor * MaxHP).integer;
        _hp.SetValue(newHP);
    }

    //最大MP的回调
    private void SetMaxMPCallback(int oldValue, int newValue)
    {
        // 蓝量等比缩放
        ViFactor factor = new ViFactor(MP, MaxMP - (newValue - oldValue));
        // The same ratio-keeping steps as for HP: MaxMP minus the delta of _maxMP2 is the maximum
        // before the change.
        int newMP = (factor * MaxMP).integer;
        _mp.SetValue(newMP);
    }
	
	//概率回调
	private int GetMinProbability()
	{
		return 0;
	}
	
	//概率回调
	private int GetMaxProbability()
	{
		// Probabilities are bounded to 0..100, a different range from the 1000-based Perc fields.
		return 100;
	}
}
