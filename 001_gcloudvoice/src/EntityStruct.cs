/*
 * Unit template record holding base stats, recovery rates, energy conversion, combat and
 * probability values, reach, body radius, experience, gold and revive time. It also links to info,
 * growth, equipment and a shape-shift entity. The attack skin, personal, common and equipment
 * spell records are created together with the entity, so they are not null after construction.
 */
using System;

public class EntityStruct : ViSealedData
{
	/// <summary>
	/// Number of skill slots; SpellUpgradeStruct sizes its per-slot upgrade list by this value.
	/// </summary>
	public static readonly uint SKILL_MAX = 5;		// 最大技能数

    public ViEnum32<UnitNature> Type;
	public ViForeignKey<EntityInfoStruct> EntityInfo;
	/// <summary>
	/// Refers to another record of this same type, so entity records can chain to one another.
	/// </summary>
	public ViForeignKey<EntityStruct> ShapeShiftEntity;	// 变身
	public ViForeignKey<GrowthStruct> GrowthFKey;		// 属性成长

	public PathFileStruct LuaSpellPath; //lua脚本配置表

    public ViForeignKey<HeroEquipStruct> HeroEquip;		// 装备

	public int MaxLevel;

    public int HP;
    public int HPRecoverValue;
    public int MP;
    public int MPRecoverValue;
    public int Energy;
    public int MaxEnergy;
    public int EnergyRecoverPerc;
    public int EnergyRecoverValue;
    public int Dmg2Energy;
    public int Dmged2Energy;
    public int Recover2Energy;
    public int Recovered2Energy;

    public int View;
    public int MoveSpeed;
    public int PhysicsAtkSpeed;
    public int PhysicsAtk;
    public int PhysicsAtkRandom;
    public int PhysicsDef;
    public int PhysicsVampire;
    public int MagicAtk;
    public int MagicDef;
    public int MagicVampire;
    public int PhysicsPenetrate;
    public int MagicPenetrate;

    public int PhysicsCritPerc;
    public int PhysicsJookProbability;
    public int PhysicsMissProbability;
    public int MagicCritPerc;
    public int MagicJookProbability;
    public int MagicMissProbability;

    public int PhysicsAtkDist;
    public int PhysicsAtkProbeDist;
    public int PhysicsAtkChaseFleeDist;
    public int BodyRadius;

    public int Exp;
    public int MaxExp;
    public int Gold;
    public int GoldRecoverValue;
    public int ReviveTime;

    public AttackSkinStruct AttackSkin = new AttackSkinStruct();
    public PersonalSpellStruct PersonalSpell = new PersonalSpellStruct(); // 供单位配置spell
    public CommonSpellStruct CommonSpell = new CommonSpellStruct();  // 挂到每一个单位身上
    public CommonSpellStruct EquipmentSpell = new CommonSpellStruct();
}
