/*
 * Exposes EntityStruct to Lua scripts through the ToLua binding. Register declares the class with
 * ViSealedData as its Lua-side base, a zero-argument New constructor, a __tostring hook and one
 * field slot per member. Each slot is tied to a static getter and, except for the read-only
 * SKILL_MAX, a static setter. When Lua reads a field it calls a get_ function with the object at
 * stack index 1; when Lua writes a field it calls a set_ function with the object at index 1 and
 * the new value at index 2. Getters push one value and return 1, setters push nothing and return
 * 0. The instance callbacks turn managed exceptions into Lua errors, and use an "attempt to index
 * ... on a nil value" message when no object was found at index 1.
 */
using System;
using LuaInterface;

public class EntityStructWrap
{
	/// <summary>
	/// Binds EntityStruct into the given LuaState. Every RegFunction and RegVar call between
	/// BeginClass and EndClass attaches to the class that BeginClass opened, so any new entry must
	/// stay inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second argument names ViSealedData as the Lua-side base class of EntityStruct. The
		// third argument is passed as null.
		L.BeginClass(typeof(EntityStruct), typeof(ViSealedData), null);
		// New maps to _CreateEntityStruct, which accepts only a call with no arguments.
		L.RegFunction("New", _CreateEntityStruct);
		// __tostring is the Lua metamethod behind tostring() and print, and ToLua.op_ToString
		// serves it for these objects.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// SKILL_MAX is registered with a null setter. Lua can read it, but no setter exists to
		// call.
		L.RegVar("SKILL_MAX", get_SKILL_MAX, null);
		// Each RegVar pairs a Lua field name with its getter and setter. Scripts use the string
		// literal, so renaming a string here changes the Lua API even if the C# member keeps its
		// name.
		L.RegVar("Type", get_Type, set_Type);
		L.RegVar("EntityInfo", get_EntityInfo, set_EntityInfo);
		// ShapeShiftEntity holds a foreign key whose target type is EntityStruct itself.
		L.RegVar("ShapeShiftEntity", get_ShapeShiftEntity, set_ShapeShiftEntity);
		L.RegVar("AttackSkin", get_AttackSkin, set_AttackSkin);
		L.RegVar("GrowthFKey", get_GrowthFKey, set_GrowthFKey);
		// LuaSpellPath, like Type and the foreign-key fields, travels through ToLua.PushValue and
		// ToLua.CheckObject instead of a number conversion.
		L.RegVar("LuaSpellPath", get_LuaSpellPath, set_LuaSpellPath);
		// PersonalSpell, CommonSpell and EquipmentSpell are pushed with PushObject. EquipmentSpell
		// uses the same CommonSpellStruct type as CommonSpell.
		L.RegVar("PersonalSpell", get_PersonalSpell, set_PersonalSpell);
		L.RegVar("CommonSpell", get_CommonSpell, set_CommonSpell);
		L.RegVar("EquipmentSpell", get_EquipmentSpell, set_EquipmentSpell);
		L.RegVar("HeroEquip", get_HeroEquip, set_HeroEquip);
		// From MaxLevel down to ReviveTime every field is an int. Reads push it with
		// lua_pushinteger, and writes go through luaL_checknumber followed by an int cast.
		L.RegVar("MaxLevel", get_MaxLevel, set_MaxLevel);
		L.RegVar("HP", get_HP, set_HP);
		L.RegVar("HPRecoverValue", get_HPRecoverValue, set_HPRecoverValue);
		L.RegVar("MP", get_MP, set_MP);
		L.RegVar("MPRecoverValue", get_MPRecoverValue, set_MPRecoverValue);
		L.RegVar("Energy", get_Energy, set_Energy);
		L.RegVar("MaxEnergy", get_MaxEnergy, set_MaxEnergy);
		L.RegVar("EnergyRecoverPerc", get_EnergyRecoverPerc, set_EnergyRecoverPerc);
		L.RegVar("EnergyRecoverValue", get_EnergyRecoverValue, set_EnergyRecoverValue);
		L.RegVar("Dmg2Energy", get_Dmg2Energy, set_Dmg2Energy);
		L.RegVar("Dmged2Energy", get_Dmged2Energy, set_Dmged2Energy);
		L.RegVar("Recover2Energy", get_Recover2Energy, set_Recover2Energy);
		L.RegVar("Recovered2Energy", get_Recovered2Energy, set_Recovered2Energy);
		L.RegVar("View", get_View, set_View);
		L.RegVar("MoveSpeed", get_MoveSpeed, set_MoveSpeed);
		L.RegVar("PhysicsAtkSpeed", get_PhysicsAtkSpeed, set_PhysicsAtkSpeed);
		L.RegVar("PhysicsAtk", get_PhysicsAtk, set_PhysicsAtk);
		L.RegVar("PhysicsAtkRandom", get_PhysicsAtkRandom, set_PhysicsAtkRandom);
		L.RegVar("PhysicsDef", get_PhysicsDef, set_PhysicsDef);
		L.RegVar("PhysicsVampire", get_PhysicsVampire, set_PhysicsVampire);
		L.RegVar("MagicAtk", get_MagicAtk, set_MagicAtk);
		L.RegVar("MagicDef", get_MagicDef, set_MagicDef);
		L.RegVar("MagicVampire", get_MagicVampire, set_MagicVampire);
		L.RegVar("PhysicsPenetrate", get_PhysicsPenetrate, set_PhysicsPenetrate);
		L.RegVar("MagicPenetrate", get_MagicPenetrate, set_MagicPenetrate);
		L.RegVar("PhysicsCritPerc", get_PhysicsCritPerc, set_PhysicsCritPerc);
		L.RegVar("PhysicsJookProbability", get_PhysicsJookProbability, set_PhysicsJookProbability);
		L.RegVar("PhysicsMissProbability", get_PhysicsMissProbability, set_PhysicsMissProbability);
		L.RegVar("MagicCritPerc", get_MagicCritPerc, set_MagicCritPerc);
		L.RegVar("MagicJookProbability", get_MagicJookProbability, set_MagicJookProbability);
		L.RegVar("MagicMissProbability", get_MagicMissProbability, set_MagicMissProbability);
		L.RegVar("PhysicsAtkDist", get_PhysicsAtkDist, set_PhysicsAtkDist);
		L.RegVar("PhysicsAtkProbeDist", get_PhysicsAtkProbeDist, set_PhysicsAtkProbeDist);
		L.RegVar("PhysicsAtkChaseFleeDist", get_PhysicsAtkChaseFleeDist, set_PhysicsAtkChaseFleeDist);
		L.RegVar("BodyRadius", get_BodyRadius, set_BodyRadius);
		L.RegVar("Exp", get_Exp, set_Exp);
		L.RegVar("MaxExp", get_MaxExp, set_MaxExp);
		L.RegVar("Gold", get_Gold, set_Gold);
		L.RegVar("GoldRecoverValue", get_GoldRecoverValue, set_GoldRecoverValue);
		L.RegVar("ReviveTime", get_ReviveTime, set_ReviveTime);
		// Closes the registration block opened by BeginClass.
		L.EndClass();
	}

	/// <summary>
	/// Backs EntityStruct.New. It checks the argument count, builds a default instance and leaves
	/// it on the Lua stack as the single result. The MonoPInvokeCallback attribute, which every
	/// callback here carries, lets native Lua code call these static methods on ahead-of-time
	/// compiled Mono targets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEntityStruct(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which on entry equals the
			// argument count. For example, New() gives 0 and New(5) gives 1.
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form is supported. No overload takes initial field values;
			// scripts set fields after construction.
			if (count == 0)
			{
				EntityStruct obj = new EntityStruct();
				// PushObject hands the new managed object to Lua. The return of 1 tells Lua that
				// one result was pushed.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero raises a Lua error with this message, and no
				// object is created.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: EntityStruct.New");
			}
		}
		catch(Exception e)
		{
			// An exception thrown while constructing or pushing is reported to Lua as an error
			// instead of unwinding into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads the static EntityStruct.SKILL_MAX. It ignores the stack and needs no object at index
	/// 1, so reading it through any EntityStruct reference gives the same value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SKILL_MAX(IntPtr L)
	{
		try
		{
			// lua_pushnumber pushes it as a Lua number. The instance int fields use
			// lua_pushinteger instead.
			LuaDLL.lua_pushnumber(L, EntityStruct.SKILL_MAX);
			return 1;
		}
		catch(Exception e)
		{
			// No nil-object message is built here because there is no instance that could be
			// missing.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua read of Type. The object Lua indexed is at stack index 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		// o is declared before the try so that the catch can check whether fetching the object
		// returned null.
		object o = null;

		try
		{
			// ToObject fetches whatever is at index 1. A nil there gives null, and an exception
			// follows on the next two lines.
			o = ToLua.ToObject(L, 1);
			// If o is null, the cast or the member read throws. An object of another type fails
			// the cast, and that exception's own message is passed on.
			EntityStruct obj = (EntityStruct)o;
			ViEnum32<UnitNature> ret = obj.Type;
			// ViEnum32<UnitNature> goes through PushValue, the same path the foreign-key getters
			// use.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When o is null, this nil-index text replaces the exception's message. Otherwise
			// e.Message is kept, for example the text of a cast failure.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads EntityInfo, a ViForeignKey&lt;EntityInfoStruct&gt;, and pushes it with PushValue as
	/// the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntityInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			ViForeignKey<EntityInfoStruct> ret = obj.EntityInfo;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the ShapeShiftEntity key itself, not the EntityStruct it refers to. Any lookup of
	/// that entity happens outside this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShapeShiftEntity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			ViForeignKey<EntityStruct> ret = obj.ShapeShiftEntity;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShapeShiftEntity on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// AttackSkin is pushed with PushObject, not PushValue. set_AttackSkin reads it back with
	/// CheckObject against AttackSkinStruct.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AttackSkin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			AttackSkinStruct ret = obj.AttackSkin;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AttackSkin on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the GrowthStruct foreign key through PushValue. Calling it with nil as self gives the
	/// GrowthFKey nil-index error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GrowthFKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			ViForeignKey<GrowthStruct> ret = obj.GrowthFKey;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GrowthFKey on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// LuaSpellPath is a PathFileStruct and, like the foreign keys, is pushed with PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LuaSpellPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			PathFileStruct ret = obj.LuaSpellPath;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LuaSpellPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the PersonalSpellStruct field with PushObject and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PersonalSpell(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			PersonalSpellStruct ret = obj.PersonalSpell;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PersonalSpell on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the CommonSpell field, a CommonSpellStruct, with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CommonSpell(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			CommonSpellStruct ret = obj.CommonSpell;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CommonSpell on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// EquipmentSpell has the same CommonSpellStruct type as CommonSpell but reads its own field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EquipmentSpell(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			CommonSpellStruct ret = obj.EquipmentSpell;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EquipmentSpell on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushes the HeroEquip foreign key, a ViForeignKey&lt;HeroEquipStruct&gt;, through PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroEquip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			ViForeignKey<HeroEquipStruct> ret = obj.HeroEquip;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HeroEquip on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The int getters from here on share one shape: fetch self from index 1, read the field, push
	/// it with lua_pushinteger and return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MaxLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxLevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads HP. A call with nil as self reports "attempt to index HP on a nil value".
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.HP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads HPRecoverValue as an int and pushes it as one Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HPRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.HPRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HPRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MP. If the object at index 1 is not an EntityStruct, the cast exception's message
	/// reaches Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MP;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MPRecoverValue and returns it as the single Lua result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MPRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MPRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MPRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Energy. This getter does not compare the value with MaxEnergy; it returns it as
	/// stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.Energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MaxEnergy and pushes it with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxEnergy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MaxEnergy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxEnergy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads EnergyRecoverPerc as the raw stored int. No scaling is applied here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnergyRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.EnergyRecoverPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnergyRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads EnergyRecoverValue and pushes it as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnergyRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.EnergyRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnergyRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Dmg2Energy as stored, with no conversion beyond the int push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dmg2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.Dmg2Energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Dmg2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Dmged2Energy. Its nil-index message names Dmged2Energy, so Lua errors point at the
	/// right field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Dmged2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.Dmged2Energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Dmged2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Recover2Energy and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Recover2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.Recover2Energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Recover2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Recovered2Energy and pushes the stored int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Recovered2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.Recovered2Energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Recovered2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads View as an int and pushes it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_View(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.View;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index View on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MoveSpeed, returned as the raw int with no unit change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MoveSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoveSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtkSpeed and pushes it as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtkSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsAtkSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtk. A nil self gives the PhysicsAtk nil-index message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsAtk;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtk on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtkRandom as stored. No random value is drawn here; it is a plain field read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtkRandom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsAtkRandom;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkRandom on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsDef and pushes the int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsDef on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsVampire and returns it as one Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsVampire;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicAtk and pushes it with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicAtk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MagicAtk;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicAtk on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicDef as the stored int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MagicDef;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicDef on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicVampire and returns one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MagicVampire;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsPenetrate and pushes the stored int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsPenetrate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsPenetrate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsPenetrate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicPenetrate as one integer result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicPenetrate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MagicPenetrate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicPenetrate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsCritPerc as the raw stored int, with no scaling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsCritPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsJookProbability as an int. The value is pushed unchanged and is not converted
	/// to a fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsJookProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsMissProbability and pushes the stored int unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsMissProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicCritPerc, the magic counterpart of PhysicsCritPerc, with the same int push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MagicCritPerc;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicJookProbability and returns the stored int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MagicJookProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MagicMissProbability and pushes it as one integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MagicMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MagicMissProbability;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtkDist as an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtkDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsAtkDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtkProbeDist and pushes the stored value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtkProbeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsAtkProbeDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkProbeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads PhysicsAtkChaseFleeDist as one integer result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PhysicsAtkChaseFleeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.PhysicsAtkChaseFleeDist;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkChaseFleeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads BodyRadius as the stored int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BodyRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.BodyRadius;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyRadius on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Exp. This getter does not compare it with MaxExp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Exp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.Exp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Exp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads MaxExp and pushes the stored int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.MaxExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads Gold and returns it as one Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Gold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.Gold;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Gold on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads GoldRecoverValue and pushes it unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GoldRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.GoldRecoverValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GoldRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Reads ReviveTime, the last registered field, as the stored int with no unit conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReviveTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int ret = obj.ReviveTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReviveTime on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Lua write of Type. Index 1 holds the object and index 2 holds the new value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			// CheckObject raises an error if index 2 is not a ViEnum32<UnitNature>, and the cast
			// then unwraps the value.
			ViEnum32<UnitNature> arg0 = (ViEnum32<UnitNature>)ToLua.CheckObject(L, 2, typeof(ViEnum32<UnitNature>));
			obj.Type = arg0;
			// Returning 0 tells Lua that the setter leaves no results.
			return 0;
		}
		catch(Exception e)
		{
			// As in the getters, a nil self gets the nil-index text, and any other failure keeps
			// its own message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Type on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes EntityInfo from a ViForeignKey&lt;EntityInfoStruct&gt; at index 2. No check is made
	/// that the key refers to an existing entry.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EntityInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			// Passing a value of any other type, including a plain Lua number, fails inside
			// CheckObject before the field changes.
			ViForeignKey<EntityInfoStruct> arg0 = (ViForeignKey<EntityInfoStruct>)ToLua.CheckObject(L, 2, typeof(ViForeignKey<EntityInfoStruct>));
			obj.EntityInfo = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityInfo on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes the ShapeShiftEntity key. A key naming this same entity is not rejected here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShapeShiftEntity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			ViForeignKey<EntityStruct> arg0 = (ViForeignKey<EntityStruct>)ToLua.CheckObject(L, 2, typeof(ViForeignKey<EntityStruct>));
			obj.ShapeShiftEntity = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShapeShiftEntity on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces AttackSkin with the AttackSkinStruct at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AttackSkin(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			// CheckObject verifies the type first, so a failed call leaves the old AttackSkin in
			// place.
			AttackSkinStruct arg0 = (AttackSkinStruct)ToLua.CheckObject(L, 2, typeof(AttackSkinStruct));
			obj.AttackSkin = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AttackSkin on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes GrowthFKey from a ViForeignKey&lt;GrowthStruct&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GrowthFKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			ViForeignKey<GrowthStruct> arg0 = (ViForeignKey<GrowthStruct>)ToLua.CheckObject(L, 2, typeof(ViForeignKey<GrowthStruct>));
			obj.GrowthFKey = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GrowthFKey on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes LuaSpellPath from a PathFileStruct at index 2, checked by CheckObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LuaSpellPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			PathFileStruct arg0 = (PathFileStruct)ToLua.CheckObject(L, 2, typeof(PathFileStruct));
			obj.LuaSpellPath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LuaSpellPath on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces PersonalSpell with the PersonalSpellStruct at index 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PersonalSpell(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			PersonalSpellStruct arg0 = (PersonalSpellStruct)ToLua.CheckObject(L, 2, typeof(PersonalSpellStruct));
			obj.PersonalSpell = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PersonalSpell on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Replaces CommonSpell. It checks for the same CommonSpellStruct type as set_EquipmentSpell.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CommonSpell(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			CommonSpellStruct arg0 = (CommonSpellStruct)ToLua.CheckObject(L, 2, typeof(CommonSpellStruct));
			obj.CommonSpell = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CommonSpell on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes EquipmentSpell. The type check is identical to CommonSpell, so the wrapper cannot
	/// tell the two kinds apart; only the target field differs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EquipmentSpell(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			CommonSpellStruct arg0 = (CommonSpellStruct)ToLua.CheckObject(L, 2, typeof(CommonSpellStruct));
			obj.EquipmentSpell = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EquipmentSpell on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Writes the HeroEquip foreign key after CheckObject verifies its type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroEquip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			ViForeignKey<HeroEquipStruct> arg0 = (ViForeignKey<HeroEquipStruct>)ToLua.CheckObject(L, 2, typeof(ViForeignKey<HeroEquipStruct>));
			obj.HeroEquip = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HeroEquip on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The int setters from here on share one shape: fetch self, read a number from index 2, cast
	/// it to int and store it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			// luaL_checknumber raises a Lua error for a value that is not a number; standard Lua
			// also accepts a numeric string such as "7". The int cast drops the fraction toward
			// zero, so 12.9 becomes 12 and -3.5 becomes -3. C# defines no result for numbers
			// outside the int range.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxLevel on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores HP. This wrapper does not clamp it or check it against any maximum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.HP = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores HPRecoverValue after truncation to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HPRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.HPRecoverValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HPRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MP. A fractional input such as 40.6 is stored as 40.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MP(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MP = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MP on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MPRecoverValue as the truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MPRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MPRecoverValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MPRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores Energy. No range check against MaxEnergy happens in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Energy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MaxEnergy. Lowering it here does not change Energy in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxEnergy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxEnergy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxEnergy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores EnergyRecoverPerc as given, truncated to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnergyRecoverPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.EnergyRecoverPerc = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnergyRecoverPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores EnergyRecoverValue after the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnergyRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.EnergyRecoverValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EnergyRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores Dmg2Energy, truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Dmg2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Dmg2Energy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Dmg2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores Dmged2Energy. A non-number value is rejected by luaL_checknumber before the
	/// assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Dmged2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Dmged2Energy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Dmged2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores Recover2Energy as a truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Recover2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Recover2Energy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Recover2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores Recovered2Energy after the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Recovered2Energy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Recovered2Energy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Recovered2Energy on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores View. Negative numbers pass through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_View(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.View = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index View on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MoveSpeed. For example, 3.99 from Lua becomes 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MoveSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MoveSpeed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoveSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsAtkSpeed as the truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsAtkSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsAtkSpeed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsAtk with no bound check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsAtk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsAtk = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtk on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsAtkRandom after the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsAtkRandom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsAtkRandom = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkRandom on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsDef, truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsDef = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsDef on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsVampire as given, after truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsVampire = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MagicAtk as a truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicAtk(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MagicAtk = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicAtk on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MagicDef after the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicDef(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MagicDef = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicDef on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MagicVampire, truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicVampire(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MagicVampire = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicVampire on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsPenetrate with no range check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsPenetrate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsPenetrate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsPenetrate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MagicPenetrate as the truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicPenetrate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MagicPenetrate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicPenetrate on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsCritPerc. A value written as 0.25 truncates to 0, so fractional inputs are
	/// lost here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsCritPerc = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsJookProbability as an int. Fractions such as 0.5 become 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsJookProbability = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsMissProbability, truncated the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsMissProbability = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MagicCritPerc. Any fraction is dropped by the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicCritPerc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MagicCritPerc = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicCritPerc on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MagicJookProbability after truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicJookProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MagicJookProbability = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicJookProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MagicMissProbability as the truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MagicMissProbability(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MagicMissProbability = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicMissProbability on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsAtkDist with no check against the other distance fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsAtkDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsAtkDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsAtkProbeDist after the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsAtkProbeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsAtkProbeDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkProbeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores PhysicsAtkChaseFleeDist, truncated toward zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PhysicsAtkChaseFleeDist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PhysicsAtkChaseFleeDist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsAtkChaseFleeDist on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores BodyRadius. Zero and negative values are not rejected here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BodyRadius(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BodyRadius = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyRadius on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores Exp. It is not compared with MaxExp in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Exp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Exp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Exp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores MaxExp as the truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxExp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxExp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxExp on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores Gold. A negative amount passes through unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Gold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Gold = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Gold on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores GoldRecoverValue after the int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GoldRecoverValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.GoldRecoverValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GoldRecoverValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Stores ReviveTime, the last registered setter, as the truncated int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ReviveTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EntityStruct obj = (EntityStruct)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ReviveTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReviveTime on a nil value" : e.Message);
		}
	}
}
