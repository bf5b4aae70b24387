/*
 * Exposes the EntityProperty class to Lua scripts through the ToLua binding API. Register declares
 * the class name, a constructor, an Init method, three static speed limits, the raw stat fields
 * and a set of integer properties, and maps each to a static callback here. Every callback reads
 * its arguments from the Lua stack, works on the C# object, pushes any result and returns how many
 * values it pushed. Callbacks are wrapped in try/catch so that a C# exception becomes a Lua error.
 * For instance members, a nil receiver produces a message naming the member. Register must run on
 * a LuaState before any script touches EntityProperty.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder for the callbacks; it has no state of its own, so every value read or written
/// lives on the EntityProperty instance or on its static fields.
/// </summary>
public class EntityPropertyWrap
{
	/// <summary>
	/// Builds the Lua class table; each RegVar pairs a name with a getter and an optional setter,
	/// and each RegFunction binds a callable name to one callback.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class with System.Object as its base, so members not listed here are looked up
		// on the generic object binding; every registration up to EndClass attaches to this class.
		L.BeginClass(typeof(EntityProperty), typeof(System.Object));
		// Init is an instance method, so Lua calls it with colon syntax; "New" is the constructor
		// name Lua scripts use, and __tostring lets tostring() on an instance use the shared
		// helper.
		L.RegFunction("Init", Init);
		L.RegFunction("New", _CreateEntityProperty);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// These three are static members: their getters and setters ignore any instance on the
		// stack and act on EntityProperty itself.
		L.RegVar("MinMoveSpeed", get_MinMoveSpeed, set_MinMoveSpeed);
		L.RegVar("MaxMoveSpeed", get_MaxMoveSpeed, set_MaxMoveSpeed);
		L.RegVar("MaxAtkSpeed", get_MaxAtkSpeed, set_MaxAtkSpeed);
		// From here to _shieldValue the names are the underscore-prefixed fields; each has both a
		// getter and a setter, so scripts can swap the whole field object, not only read it.
		L.RegVar("_entity", get__entity, set__entity);
		L.RegVar("_info", get__info, set__info);
		L.RegVar("_faction", get__faction, set__faction);
		L.RegVar("_level", get__level, set__level);
		L.RegVar("_hp", get__hp, set__hp);
		L.RegVar("_mp", get__mp, set__mp);
		L.RegVar("_view", get__view, set__view);
		L.RegVar("_energy", get__energy, set__energy);
		L.RegVar("_maxEnergy", get__maxEnergy, set__maxEnergy);
		L.RegVar("_maxHP0", get__maxHP0, set__maxHP0);
		L.RegVar("_maxHP1", get__maxHP1, set__maxHP1);
		L.RegVar("_maxHP2", get__maxHP2, set__maxHP2);
		L.RegVar("_maxMP0", get__maxMP0, set__maxMP0);
		L.RegVar("_maxMP1", get__maxMP1, set__maxMP1);
		L.RegVar("_maxMP2", get__maxMP2, set__maxMP2);
		L.RegVar("_moveSpeed0", get__moveSpeed0, set__moveSpeed0);
		L.RegVar("_moveSpeed1", get__moveSpeed1, set__moveSpeed1);
		L.RegVar("_moveSpeed2", get__moveSpeed2, set__moveSpeed2);
		L.RegVar("_physicsAtkSpeed0", get__physicsAtkSpeed0, set__physicsAtkSpeed0);
		L.RegVar("_physicsAtkSpeed1", get__physicsAtkSpeed1, set__physicsAtkSpeed1);
		L.RegVar("_physicsAtkSpeed2", get__physicsAtkSpeed2, set__physicsAtkSpeed2);
		L.RegVar("_physicsAtkSpeedPerc", get__physicsAtkSpeedPerc, set__physicsAtkSpeedPerc);
		L.RegVar("_physicsAtk0", get__physicsAtk0, set__physicsAtk0);
		L.RegVar("_physicsAtk1", get__physicsAtk1, set__physicsAtk1);
		L.RegVar("_physicsAtk2", get__physicsAtk2, set__physicsAtk2);
		L.RegVar("_physicsAtkPerc", get__physicsAtkPerc, set__physicsAtkPerc);
		L.RegVar("_magicAtk0", get__magicAtk0, set__magicAtk0);
		L.RegVar("_magicAtk1", get__magicAtk1, set__magicAtk1);
		L.RegVar("_magicAtk2", get__magicAtk2, set__magicAtk2);
		L.RegVar("_magicAtkPerc", get__magicAtkPerc, set__magicAtkPerc);
		L.RegVar("_physicsDef0", get__physicsDef0, set__physicsDef0);
		L.RegVar("_physicsDef1", get__physicsDef1, set__physicsDef1);
		L.RegVar("_physicsDef2", get__physicsDef2, set__physicsDef2);
		L.RegVar("_physicsDefPerc", get__physicsDefPerc, set__physicsDefPerc);
		L.RegVar("_magicDef0", get__magicDef0, set__magicDef0);
		L.RegVar("_magicDef1", get__magicDef1, set__magicDef1);
		L.RegVar("_magicDef2", get__magicDef2, set__magicDef2);
		L.RegVar("_magicDefPerc", get__magicDefPerc, set__magicDefPerc);
		L.RegVar("_physicsPenetrate0", get__physicsPenetrate0, set__physicsPenetrate0);
		L.RegVar("_physicsPenetrate1", get__physicsPenetrate1, set__physicsPenetrate1);
		L.RegVar("_physicsPenetrate2", get__physicsPenetrate2, set__physicsPenetrate2);
		L.RegVar("_physicsPenetratePerc", get__physicsPenetratePerc, set__physicsPenetratePerc);
		L.RegVar("_magicPenetrate0", get__magicPenetrate0, set__magicPenetrate0);
		L.RegVar("_magicPenetrate1", get__magicPenetrate1, set__magicPenetrate1);
		L.RegVar("_magicPenetrate2", get__magicPenetrate2, set__magicPenetrate2);
		L.RegVar("_magicPenetratePerc", get__magicPenetratePerc, set__magicPenetratePerc);
		L.RegVar("_physicsCritPerc", get__physicsCritPerc, set__physicsCritPerc);
		L.RegVar("_physicsCritProbability", get__physicsCritProbability, set__physicsCritProbability);
		L.RegVar("_physicsJookProbability", get__physicsJookProbability, set__physicsJookProbability);
		L.RegVar("_physicsMissProbability", get__physicsMissProbability, set__physicsMissProbability);
		L.RegVar("_physicsDmgPerc", get__physicsDmgPerc, set__physicsDmgPerc);
		L.RegVar("_physicsDmgedPerc", get__physicsDmgedPerc, set__physicsDmgedPerc);
		L.RegVar("_physicsVampire", get__physicsVampire, set__physicsVampire);
		L.RegVar("_magicCritPerc", get__magicCritPerc, set__magicCritPerc);
		L.RegVar("_magicCritProbability", get__magicCritProbability, set__magicCritProbability);
		L.RegVar("_magicJookProbability", get__magicJookProbability, set__magicJookProbability);
		L.RegVar("_magicMissProbability", get__magicMissProbability, set__magicMissProbability);
		L.RegVar("_magicDmgPerc", get__magicDmgPerc, set__magicDmgPerc);
		L.RegVar("_magicDmgedPerc", get__magicDmgedPerc, set__magicDmgedPerc);
		L.RegVar("_magicVampire", get__magicVampire, set__magicVampire);
		L.RegVar("_physicsAtkDist", get__physicsAtkDist, set__physicsAtkDist);
		L.RegVar("_physicsAtkProbeDist", get__physicsAtkProbeDist, set__physicsAtkProbeDist);
		L.RegVar("_physicsAtkChaseFleeDist", get__physicsAtkChaseFleeDist, set__physicsAtkChaseFleeDist);
		L.RegVar("_bodyRadius", get__bodyRadius, set__bodyRadius);
		L.RegVar("_exp", get__exp, set__exp);
		L.RegVar("_maxExp", get__maxExp, set__maxExp);
		L.RegVar("_gold", get__gold, set__gold);
		L.RegVar("_goldRecoverValue", get__goldRecoverValue, set__goldRecoverValue);
		L.RegVar("_reviveTime", get__reviveTime, set__reviveTime);
		L.RegVar("_hpRecoverPerc", get__hpRecoverPerc, set__hpRecoverPerc);
		L.RegVar("_mpRecoverPerc", get__mpRecoverPerc, set__mpRecoverPerc);
		L.RegVar("_energyRecoverPerc", get__energyRecoverPerc, set__energyRecoverPerc);
		L.RegVar("_hpRecoverValue", get__hpRecoverValue, set__hpRecoverValue);
		L.RegVar("_mpRecoverValue", get__mpRecoverValue, set__mpRecoverValue);
		L.RegVar("_energyRecoverValue", get__energyRecoverValue, set__energyRecoverValue);
		L.RegVar("_monsterExtraDmg", get__monsterExtraDmg, set__monsterExtraDmg);
		L.RegVar("_shieldValue", get__shieldValue, set__shieldValue);
		// Faction and Level are the only int properties registered with a setter; every other
		// capitalised name after them passes null, so Lua can read them but this binding offers no
		// way to assign them.
		L.RegVar("Faction", get_Faction, set_Faction);
		L.RegVar("Level", get_Level, set_Level);
		// Read-only int properties: each getter pushes a plain Lua integer, unlike the underscore
		// fields above, which push the Int32PropertyEx object itself.
		L.RegVar("HP", get_HP, null);
		L.RegVar("MP", get_MP, null);
		L.RegVar("Energy", get_Energy, null);
		L.RegVar("MaxEnergy", get_MaxEnergy, null);
		L.RegVar("View", get_View, null);
		L.RegVar("MaxHP", get_MaxHP, null);
		L.RegVar("MaxMP", get_MaxMP, null);
		L.RegVar("MoveSpeed", get_MoveSpeed, null);
		L.RegVar("PhysicsAttackSpeed", get_PhysicsAttackSpeed, null);
		L.RegVar("PhysicsAttack", get_PhysicsAttack, null);
		L.RegVar("PhysicsAtkPerc", get_PhysicsAtkPerc, null);
		L.RegVar("PhysicsDef", get_PhysicsDef, null);
		L.RegVar("PhysicsDefPerc", get_PhysicsDefPerc, null);
		L.RegVar("PhysicsPenetrate", get_PhysicsPenetrate, null);
		L.RegVar("PhysicsPenetratePerc", get_PhysicsPenetratePerc, null);
		L.RegVar("PhysicsCritPerc", get_PhysicsCritPerc, null);
		L.RegVar("PhysicsCritProbability", get_PhysicsCritProbability, null);
		L.RegVar("PhysicsJookProbability", get_PhysicsJookProbability, null);
		L.RegVar("PhysicsMissProbability", get_PhysicsMissProbability, null);
		L.RegVar("PhysicsDmgPerc", get_PhysicsDmgPerc, null);
		L.RegVar("PhysicsDmgedPerc", get_PhysicsDmgedPerc, null);
		L.RegVar("MagicAttack", get_MagicAttack, null);
		L.RegVar("MagicDef", get_MagicDef, null);
		L.RegVar("MagicPenetrate", get_MagicPenetrate, null);
		L.RegVar("MagicAtkPerc", get_MagicAtkPerc, null);
		L.RegVar("MagicDefPerc", get_MagicDefPerc, null);
		L.RegVar("MagicPenetratePerc", get_MagicPenetratePerc, null);
		L.RegVar("MagicCritPerc", get_MagicCritPerc, null);
		L.RegVar("MagicCritProbability", get_MagicCritProbability, null);
		L.RegVar("MagicJookProbability", get_MagicJookProbability, null);
		L.RegVar("MagicMissProbability", get_MagicMissProbability, null);
		L.RegVar("MagicDmgPerc", get_MagicDmgPerc, null);
		L.RegVar("MagicDmgedPerc", get_MagicDmgedPerc, null);
		L.RegVar("PhysicsAttackDist", get_PhysicsAttackDist, null);
		L.RegVar("PhysicsAttackProbeDist", get_PhysicsAttackProbeDist, null);
		L.RegVar("PhysicsAttackChaseStopDist", get_PhysicsAttackChaseStopDist, null);
		L.RegVar("PhysicsAttackChaseFleeDist", get_PhysicsAttackChaseFleeDist, null);
		L.RegVar("BodyRadius", get_BodyRadius, null);
		L.RegVar("Exp", get_Exp, null);
		L.RegVar("MaxExp", get_MaxExp, null);
		L.RegVar("Gold", get_Gold, null);
		L.RegVar("GoldRecoverValue", get_GoldRecoverValue, null);
		L.RegVar("ReviveTime", get_ReviveTime, null);
		L.RegVar("HPRecoverPerc", get_HPRecoverPerc, null);
		L.RegVar("MPRecoverPerc", get_MPRecoverPerc, null);
		L.RegVar("EnergyRecoverPerc", get_EnergyRecoverPerc, null);
		L.RegVar("HPRecoverValue", get_HPRecoverValue, null);
		L.RegVar("MPRecoverValue", get_MPRecoverValue, null);
		L.RegVar("EnergyRecoverValue", get_EnergyRecoverValue, null);
		L.RegVar("MonsterExtraDmg", get_MonsterExtraDmg, null);
		L.RegVar("PhysicsVampire", get_PhysicsVampire, null);
		L.RegVar("MagicVampire", get_MagicVampire, null);
		L.RegVar("PhysicsAtkSpeedPerc", get_PhysicsAtkSpeedPerc, null);
		// SheildValue is registered under that exact spelling, so scripts must use it as written;
		// it is a separate entry from the _shieldValue field.
		L.RegVar("SheildValue", get_SheildValue, null);
		L.RegVar("PhysicsVampirePerc", get_PhysicsVampirePerc, null);
		L.RegVar("MagicVampirePerc", get_MagicVampirePerc, null);
		// Closes the class; registrations made after this call would not attach to EntityProperty.
		L.EndClass();
	}

	/// <summary>
	/// Constructor bound to EntityProperty.New. It accepts only the two-argument form;
	/// MonoPInvokeCallback marks the static method so native Lua code can call it on ahead-of-time
	/// compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEntityProperty(IntPtr L)
	{
		try
		{
			// The full stack height is the argument count, because New is called with a dot and so
			// receives no self. New(unit, props) gives 2.
			int count = LuaDLL.lua_gettop(L);

			// Any other count, for example New(unit) with 1 or New() with 0, takes the else branch
			// and raises an error rather than building a partly set object.
			if (count == 2)
			{
				// CheckObject raises a Lua error if slot 1 does not hold a GameUnit; slot 2 must
				// hold a PropertyArray under the same rule, and these checks run before the
				// constructor.
				GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 1, typeof(GameUnit));
				PropertyArray arg1 = (PropertyArray)ToLua.CheckObject(L, 2, typeof(PropertyArray));
				EntityProperty obj = new EntityProperty(arg0, arg1);
				// The new object is pushed as userdata, and returning 1 tells Lua that one result
				// is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises the Lua error; its int is returned only to satisfy the
				// callback signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EntityProperty.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from the checks or from the EntityProperty constructor are turned into a
			// Lua error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Runs EntityProperty.Init with an EntityStruct. Lua calls it as obj:Init(info), so self is
	/// slot 1 and the struct is slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The count includes self: obj:Init(info) gives 2, while obj:Init() gives 1 and fails
			// here before any object is read.
			ToLua.CheckArgsCount(L, 2);
			// Unlike the field getters, this uses CheckObject, so a nil or wrong-typed receiver is
			// rejected with a type error instead of failing later.
			EntityProperty obj = (EntityProperty)ToLua.CheckObject(L, 1, typeof(EntityProperty));
			EntityStruct arg0 = (EntityStruct)ToLua.CheckObject(L, 2, typeof(EntityStruct));
			obj.Init(arg0);
			// Init pushes nothing, so zero results are returned to Lua.
			return 0;
		}
		catch (Exception e)
		{
			// Covers both the argument checks and any exception raised inside EntityProperty.Init
			// itself.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the static MinMoveSpeed and pushes it as a Lua integer; no instance is needed, so
	/// EntityProperty.MinMoveSpeed works the same as reading it through an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MinMoveSpeed(IntPtr L)
	{
		try
		{
			// lua_pushinteger takes the value as an integer, so Lua sees a whole number, not a
			// float.
			LuaDLL.lua_pushinteger(L, EntityProperty.MinMoveSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the static MaxMoveSpeed; the value is shared by all instances, so a change made
	/// through set_MaxMoveSpeed is seen here from any script.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxMoveSpeed(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, EntityProperty.MaxMoveSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the static MaxAtkSpeed and pushes it as an integer; the only error path left is the
	/// catch, since nothing is taken from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxAtkSpeed(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, EntityProperty.MaxAtkSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the GameUnit stored in _entity. ToObject reads slot 1 without a type check, so the
	/// cast below decides what counts as a valid receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__entity(IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil receiver apart from other failures.
		object o = null;

		try
		{
			// If slot 1 is nil, o stays null, and casting null to EntityProperty succeeds with
			// null, so the failure comes one line later.
			o = ToLua.ToObject(L, 1);
			// A non-null object of another type throws InvalidCastException here; that message,
			// not the nil message, reaches Lua.
			EntityProperty obj = (EntityProperty)o;
			// With a null obj this member access throws NullReferenceException, which the catch
			// maps to the nil message because o is null.
			GameUnit ret = obj._entity;
			// The GameUnit goes back to Lua as an object through PushObject, so scripts can index
			// it with the GameUnit binding.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Example: calling the getter on nil leaves o null, so Lua sees "attempt to index
			// _entity on a nil value" rather than the raw .NET null-reference text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _entity on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the EntityStruct held in _info as a Lua object; the same value Init receives, and
	/// set__info can replace it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			EntityStruct ret = obj._info;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _info on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _faction field as an Int32PropertyEx object, not a number; scripts that want the
	/// int use the Faction property, served by get_Faction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__faction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._faction;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _faction on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _level Int32PropertyEx object; the integer form is served by get_Level, which
	/// also has a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._level;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _level on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _hp field object rather than its number; get_HP returns the plain int and has no
	/// setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._hp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _hp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _mp field object; the read-only MP property returns the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__mp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._mp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _mp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _view field object; View returns the int form and cannot be assigned from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__view(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._view;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _view on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _energy field object; Energy is the read-only int counterpart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._energy;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _maxEnergy field object; MaxEnergy returns the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxEnergy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxEnergy;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxEnergy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _maxHP0, the first of three numbered max-HP fields, as an object; MaxHP is a separate
	/// read-only int property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxHP0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxHP0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxHP0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _maxHP1 field object; a nil receiver yields the message naming _maxHP1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxHP1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxHP1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxHP1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _maxHP2 field object, the last of the numbered max-HP fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxHP2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxHP2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxHP2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _maxMP0, the first numbered max-MP field, as an object; MaxMP is exposed separately
	/// as an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxMP0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxMP0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxMP0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _maxMP1 field object; a wrong-typed receiver reports the cast exception message
	/// instead of the nil message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxMP1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxMP1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxMP1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _maxMP2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxMP2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxMP2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxMP2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _moveSpeed0 field object; MoveSpeed is the read-only int, and the static
	/// MinMoveSpeed and MaxMoveSpeed are separate values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__moveSpeed0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._moveSpeed0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _moveSpeed0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _moveSpeed1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__moveSpeed1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._moveSpeed1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _moveSpeed1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _moveSpeed2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__moveSpeed2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._moveSpeed2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _moveSpeed2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _physicsAtkSpeed0 as an object; PhysicsAttackSpeed is the read-only int property, and
	/// MaxAtkSpeed is the static limit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkSpeed0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkSpeed0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeed0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtkSpeed1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkSpeed1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkSpeed1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeed1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtkSpeed2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkSpeed2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkSpeed2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeed2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _physicsAtkSpeedPerc as an object; the int form is the read-only PhysicsAtkSpeedPerc
	/// property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkSpeedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkSpeedPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _physicsAtk0 as an object; PhysicsAttack is the int property with no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtk0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtk0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtk0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtk1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtk1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtk1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtk1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtk2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtk2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtk2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtk2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtkPerc field object; PhysicsAtkPerc returns the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _magicAtk0 as an object; MagicAttack is the read-only int property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicAtk0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicAtk0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtk0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicAtk1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicAtk1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicAtk1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtk1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicAtk2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicAtk2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicAtk2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtk2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicAtkPerc field object; MagicAtkPerc returns the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicAtkPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicAtkPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtkPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _physicsDef0 as an object; PhysicsDef is the read-only int property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsDef0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsDef0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDef0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsDef1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsDef1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsDef1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDef1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsDef2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsDef2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsDef2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDef2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsDefPerc field object; PhysicsDefPerc is its int counterpart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsDefPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsDefPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDefPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _magicDef0 as an object; MagicDef gives the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicDef0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicDef0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDef0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicDef1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicDef1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicDef1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDef1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicDef2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicDef2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicDef2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDef2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicDefPerc field object; MagicDefPerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicDefPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicDefPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDefPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _physicsPenetrate0 as an object; PhysicsPenetrate is the read-only int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsPenetrate0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsPenetrate0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetrate0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsPenetrate1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsPenetrate1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsPenetrate1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetrate1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsPenetrate2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsPenetrate2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsPenetrate2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetrate2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsPenetratePerc field object; PhysicsPenetratePerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsPenetratePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsPenetratePerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetratePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes _magicPenetrate0 as an object; MagicPenetrate gives the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicPenetrate0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicPenetrate0;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetrate0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicPenetrate1 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicPenetrate1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicPenetrate1;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetrate1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicPenetrate2 field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicPenetrate2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicPenetrate2;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetrate2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicPenetratePerc field object; MagicPenetratePerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicPenetratePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicPenetratePerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetratePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsCritPerc field object; PhysicsCritPerc is the read-only int property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsCritPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsCritProbability field object; PhysicsCritProbability returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsCritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsCritProbability;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsCritProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsJookProbability field object; the name is used as registered, and
	/// PhysicsJookProbability gives the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsJookProbability;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsMissProbability field object; PhysicsMissProbability returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsMissProbability;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsDmgPerc field object; PhysicsDmgPerc is the int counterpart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsDmgPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsDmgPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDmgPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsDmgedPerc field object; PhysicsDmgedPerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsDmgedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsDmgedPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDmgedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsVampire field object; PhysicsVampire and PhysicsVampirePerc are separate
	/// read-only int properties.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsVampire;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicCritPerc field object; MagicCritPerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicCritPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicCritProbability field object; MagicCritProbability is the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicCritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicCritProbability;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicCritProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicJookProbability field object; MagicJookProbability returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicJookProbability;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicMissProbability field object; MagicMissProbability gives the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicMissProbability;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicDmgPerc field object; MagicDmgPerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicDmgPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicDmgPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDmgPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicDmgedPerc field object; MagicDmgedPerc is the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicDmgedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicDmgedPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDmgedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _magicVampire field object; MagicVampire and MagicVampirePerc are the read-only
	/// int properties.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__magicVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._magicVampire;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtkDist field object; PhysicsAttackDist returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkDist;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtkProbeDist field object; PhysicsAttackProbeDist is the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkProbeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkProbeDist;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkProbeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _physicsAtkChaseFleeDist field object; PhysicsAttackChaseFleeDist returns the
	/// int, while PhysicsAttackChaseStopDist is registered without an underscore field of its own
	/// here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__physicsAtkChaseFleeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._physicsAtkChaseFleeDist;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkChaseFleeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _bodyRadius field object; BodyRadius returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__bodyRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._bodyRadius;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _bodyRadius on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _exp field object; Exp is the read-only int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__exp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._exp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _exp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _maxExp field object; MaxExp returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__maxExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._maxExp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _gold field object; Gold is the read-only int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__gold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._gold;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _gold on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _goldRecoverValue field object; GoldRecoverValue returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__goldRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._goldRecoverValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _goldRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _reviveTime field object; ReviveTime is the read-only int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__reviveTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._reviveTime;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _reviveTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _hpRecoverPerc field object; HPRecoverPerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hpRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._hpRecoverPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _hpRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _mpRecoverPerc field object; MPRecoverPerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__mpRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._mpRecoverPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _mpRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _energyRecoverPerc field object; EnergyRecoverPerc returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__energyRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._energyRecoverPerc;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _energyRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _hpRecoverValue field object; HPRecoverValue is the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__hpRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._hpRecoverValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _hpRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _mpRecoverValue field object; MPRecoverValue is the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__mpRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._mpRecoverValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _mpRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _energyRecoverValue field object; EnergyRecoverValue is the int form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__energyRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._energyRecoverValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _energyRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _monsterExtraDmg field object; MonsterExtraDmg returns the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__monsterExtraDmg(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._monsterExtraDmg;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _monsterExtraDmg on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the _shieldValue field object; the int form is registered under the name SheildValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__shieldValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx ret = obj._shieldValue;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _shieldValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the Faction property as an int and pushes a Lua integer; this is the typed view, while
	/// _faction returns the field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Faction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			// Whatever logic the Faction getter holds runs here; an exception from it reaches Lua
			// through the catch with its own message, since o is not null.
			int ret = obj.Faction;
			// Pushed as an integer, so Lua compares it with plain numbers directly.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Faction on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Level as an int and pushes a Lua integer; pairs with set_Level, one of only two
	/// property setters in this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.Level;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads HP as an int; no setter is registered, so scripts change HP only through methods or
	/// the _hp field object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.HP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MP as an int; MP is read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Energy as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.Energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MaxEnergy as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxEnergy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MaxEnergy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxEnergy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads View as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.View;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index View on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MaxHP as an int; a nil receiver gives "attempt to index MaxHP on a nil value".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxHP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MaxHP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxHP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MaxMP as an int and pushes it; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxMP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MaxMP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxMP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MoveSpeed as an int; read-only from Lua, unlike the static MinMoveSpeed and
	/// MaxMoveSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MoveSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoveSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAttackSpeed as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAttackSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAttackSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAttackSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAttack as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAttack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAttack;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAttack on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtkPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtkPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAtkPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsDef as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsDef on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsDefPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDefPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsDefPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsDefPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsPenetrate as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsPenetrate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsPenetrate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsPenetrate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsPenetratePerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsPenetratePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsPenetratePerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsPenetratePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsCritPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsCritPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsCritProbability as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsCritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsCritProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsCritProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsJookProbability as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsJookProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsMissProbability as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsMissProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsDmgPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDmgPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsDmgPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsDmgPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsDmgedPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDmgedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsDmgedPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsDmgedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicAttack as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicAttack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicAttack;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicAttack on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicDef as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicDef on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicPenetrate as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicPenetrate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicPenetrate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicPenetrate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicAtkPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicAtkPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicAtkPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicAtkPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicDefPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDefPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicDefPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicDefPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicPenetratePerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicPenetratePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicPenetratePerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicPenetratePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicCritPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicCritPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicCritProbability as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicCritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicCritProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicCritProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicJookProbability as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicJookProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicMissProbability as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicMissProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicDmgPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDmgPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicDmgPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicDmgPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicDmgedPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDmgedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicDmgedPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicDmgedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAttackDist as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAttackDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAttackDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAttackDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAttackProbeDist as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAttackProbeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAttackProbeDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAttackProbeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAttackChaseStopDist as an int; this property has no matching underscore field
	/// registered, so Lua reaches its value only through this getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAttackChaseStopDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAttackChaseStopDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAttackChaseStopDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAttackChaseFleeDist as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAttackChaseFleeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAttackChaseFleeDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAttackChaseFleeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads BodyRadius as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BodyRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.BodyRadius;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyRadius on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Exp as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Exp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.Exp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Exp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MaxExp as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MaxExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Gold as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Gold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.Gold;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Gold on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads GoldRecoverValue as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GoldRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.GoldRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GoldRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads ReviveTime as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReviveTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.ReviveTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReviveTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads HPRecoverPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HPRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.HPRecoverPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HPRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MPRecoverPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MPRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MPRecoverPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MPRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads EnergyRecoverPerc as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnergyRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.EnergyRecoverPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnergyRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads HPRecoverValue as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HPRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.HPRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HPRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MPRecoverValue as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MPRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MPRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MPRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads EnergyRecoverValue as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnergyRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.EnergyRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnergyRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MonsterExtraDmg as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MonsterExtraDmg(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MonsterExtraDmg;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MonsterExtraDmg on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsVampire as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsVampire;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicVampire as an int; read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicVampire;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtkSpeedPerc as an int; read-only from Lua, while _physicsAtkSpeedPerc can be
	/// replaced through its setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtkSpeedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsAtkSpeedPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkSpeedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads the property spelled SheildValue as an int; scripts must use that spelling, and
	/// _shieldValue is the writable field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SheildValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.SheildValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SheildValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsVampirePerc as an int; it has no underscore field registered, so this getter is
	/// the only way Lua reaches it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsVampirePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.PhysicsVampirePerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsVampirePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicVampirePerc as an int; like PhysicsVampirePerc, it has no underscore field here
	/// and is read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicVampirePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int ret = obj.MagicVampirePerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicVampirePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes the static MinMoveSpeed from Lua. The new value is taken from slot 2 and slot 1 is
	/// never read, so the call works with or without an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MinMoveSpeed(IntPtr L)
	{
		try
		{
			// luaL_checknumber raises a Lua error for a non-number; the double is then truncated
			// toward zero, so 3.9 becomes 3 and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The field is static, so the change is visible to every EntityProperty at once.
			EntityProperty.MinMoveSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Writes the static MaxMoveSpeed; the value from slot 2 is truncated to an int, so 12.7
	/// becomes 12, and no check against MinMoveSpeed is made here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxMoveSpeed(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntityProperty.MaxMoveSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Writes the static MaxAtkSpeed, shared by all instances; a non-number in slot 2 raises a Lua
	/// error before the field changes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxAtkSpeed(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EntityProperty.MaxAtkSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Replaces _entity with the GameUnit in slot 2. The receiver comes from slot 1 without a type
	/// check, as in the getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__entity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			// CheckObject rejects a value in slot 2 that is not a GameUnit, so the field is never
			// set to a wrong type; the receiver is read first, so a nil receiver fails before
			// this.
			GameUnit arg0 = (GameUnit)ToLua.CheckObject(L, 2, typeof(GameUnit));
			// A null obj throws here, and the catch turns it into the nil message naming _entity.
			obj._entity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _entity on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces _info with the EntityStruct in slot 2; unlike Init, this only stores the value and
	/// calls no logic on the object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__info(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			EntityStruct arg0 = (EntityStruct)ToLua.CheckObject(L, 2, typeof(EntityStruct));
			obj._info = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _info on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _faction field object with the Int32PropertyEx in slot 2; a plain Lua number
	/// fails CheckObject, so scripts that only want a new int use the Faction setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__faction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._faction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _faction on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _level field object; a number in slot 2 is rejected, and set_Level is the int
	/// path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._level = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _level on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _hp field object with the Int32PropertyEx in slot 2; HP itself has no setter,
	/// so this is the one Lua write path for it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._hp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _hp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _mp field object; only an Int32PropertyEx passes the slot-2 check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__mp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._mp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _mp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _view field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__view(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._view = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _view on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _energy field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._energy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxEnergy field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxEnergy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxEnergy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxEnergy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxHP0 field object; the other numbered max-HP fields stay untouched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxHP0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxHP0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxHP0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxHP1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxHP1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxHP1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxHP1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxHP2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxHP2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxHP2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxHP2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxMP0 field object; _maxMP1 and _maxMP2 stay untouched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxMP0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxMP0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxMP0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxMP1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxMP1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxMP1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxMP1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxMP2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxMP2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxMP2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxMP2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _moveSpeed0 field object; no check against the static MinMoveSpeed or
	/// MaxMoveSpeed happens here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__moveSpeed0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._moveSpeed0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _moveSpeed0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _moveSpeed1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__moveSpeed1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._moveSpeed1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _moveSpeed1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _moveSpeed2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__moveSpeed2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._moveSpeed2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _moveSpeed2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkSpeed0 field object; nothing here compares it with MaxAtkSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkSpeed0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkSpeed0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeed0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkSpeed1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkSpeed1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkSpeed1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeed1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkSpeed2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkSpeed2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkSpeed2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeed2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkSpeedPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkSpeedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkSpeedPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkSpeedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtk0 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtk0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtk0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtk0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtk1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtk1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtk1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtk1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtk2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtk2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtk2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtk2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicAtk0 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicAtk0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicAtk0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtk0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicAtk1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicAtk1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicAtk1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtk1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicAtk2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicAtk2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicAtk2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtk2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicAtkPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicAtkPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicAtkPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicAtkPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsDef0 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsDef0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsDef0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDef0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsDef1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsDef1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsDef1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDef1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsDef2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsDef2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsDef2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDef2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsDefPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsDefPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsDefPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDefPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicDef0 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicDef0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicDef0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDef0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicDef1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicDef1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicDef1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDef1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicDef2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicDef2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicDef2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDef2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicDefPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicDefPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicDefPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDefPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsPenetrate0 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsPenetrate0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsPenetrate0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetrate0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsPenetrate1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsPenetrate1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsPenetrate1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetrate1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsPenetrate2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsPenetrate2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsPenetrate2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetrate2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsPenetratePerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsPenetratePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsPenetratePerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsPenetratePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicPenetrate0 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicPenetrate0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicPenetrate0 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetrate0 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicPenetrate1 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicPenetrate1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicPenetrate1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetrate1 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicPenetrate2 field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicPenetrate2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicPenetrate2 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetrate2 on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicPenetratePerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicPenetratePerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicPenetratePerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicPenetratePerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsCritPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsCritPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsCritProbability field object; no range check on the value is made in
	/// this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsCritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsCritProbability = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsCritProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsJookProbability field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsJookProbability = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsMissProbability field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsMissProbability = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsDmgPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsDmgPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsDmgPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDmgPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsDmgedPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsDmgedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsDmgedPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsDmgedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsVampire field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsVampire = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicCritPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicCritPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicCritProbability field object; like its physics twin, no range check is
	/// made here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicCritProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicCritProbability = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicCritProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicJookProbability field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicJookProbability = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicMissProbability field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicMissProbability = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicDmgPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicDmgPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicDmgPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDmgPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicDmgedPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicDmgedPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicDmgedPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicDmgedPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _magicVampire field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__magicVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._magicVampire = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _magicVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkDist field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkDist = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkProbeDist field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkProbeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkProbeDist = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkProbeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _physicsAtkChaseFleeDist field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__physicsAtkChaseFleeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._physicsAtkChaseFleeDist = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _physicsAtkChaseFleeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _bodyRadius field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__bodyRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._bodyRadius = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _bodyRadius on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _exp field object; nothing here compares it with _maxExp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__exp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._exp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _exp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _maxExp field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__maxExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._maxExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _maxExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _gold field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__gold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._gold = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _gold on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _goldRecoverValue field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__goldRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._goldRecoverValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _goldRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _reviveTime field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__reviveTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._reviveTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _reviveTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _hpRecoverPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hpRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._hpRecoverPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _hpRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _mpRecoverPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__mpRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._mpRecoverPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _mpRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _energyRecoverPerc field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__energyRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._energyRecoverPerc = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _energyRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _hpRecoverValue field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__hpRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._hpRecoverValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _hpRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _mpRecoverValue field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__mpRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._mpRecoverValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _mpRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _energyRecoverValue field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__energyRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._energyRecoverValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _energyRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _monsterExtraDmg field object with the one in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__monsterExtraDmg(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._monsterExtraDmg = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _monsterExtraDmg on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces the _shieldValue field object; the read-only int view of it is registered as
	/// SheildValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__shieldValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			Int32PropertyEx arg0 = (Int32PropertyEx)ToLua.CheckObject(L, 2, typeof(Int32PropertyEx));
			obj._shieldValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _shieldValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the Faction property from a Lua number; the receiver is read before the value, so a
	/// nil receiver reports the nil message even if the value is also bad.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Faction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			// luaL_checknumber raises an error for a non-number; the double is truncated toward
			// zero, so 1.9 becomes faction 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The assignment goes through the property setter, so any logic it holds runs, unlike
			// set__faction, which swaps the field object.
			obj.Faction = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Faction on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns Level from a Lua number; the value is truncated toward zero, so 5.99 stores level 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityProperty obj = (EntityProperty)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Runs the Level property setter; exceptions from it reach Lua with their own message,
			// since o is not null at this point.
			obj.Level = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
		}
	}
}
