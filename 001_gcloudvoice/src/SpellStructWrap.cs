/*
 * Exposes SpellStruct to Lua through ToLua. Register declares the class with ViSealedData as its
 * Lua base and binds a constructor, two methods, two read-only constants and eight read-write
 * fields to the static callbacks below. Each callback receives the raw Lua state and reads its
 * arguments by stack slot, with slot 1 holding the receiver for instance members. It pushes any
 * result and returns how many values it pushed. Every callback catches exceptions and hands them
 * to toluaL_exception, so a C# failure reaches the script as a Lua error.
 */
using UnityEngine;
using System;
using LuaInterface;

public class SpellStructWrap {
    public static void Register(LuaState L) {
        // The registrations below attach to the class opened here and closed by EndClass. A null
        // setter leaves a name read-only from Lua, which is how EFFECT_MAX and LEVEL_MAX are
        // exposed.
        L.BeginClass(typeof(SpellStruct), typeof(ViSealedData), null);
        L.RegFunction("IsPassivity", IsPassivity);
        L.RegFunction("Format", Format);
        L.RegFunction("New", _CreateSpellStruct);
        // tostring() on a SpellStruct in Lua goes through the generic ToLua.op_ToString rather
        // than a member of this wrapper.
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("EFFECT_MAX", get_EFFECT_MAX, null);
        L.RegVar("LEVEL_MAX", get_LEVEL_MAX, null);
        L.RegVar("Level", get_Level, set_Level);
        L.RegVar("MaxLevel", get_MaxLevel, set_MaxLevel);
        L.RegVar("Visual", get_Visual, set_Visual);
        L.RegVar("OriginalSpell", get_OriginalSpell, set_OriginalSpell);
        L.RegVar("NextSpell", get_NextSpell, set_NextSpell);
        L.RegVar("Proc", get_Proc, set_Proc);
        L.RegVar("Effect", get_Effect, set_Effect);
        L.RegVar("Levels", get_Levels, set_Levels);
        L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the static method as callable from native code, which
    /// ahead-of-time platforms such as IL2CPP need for callbacks handed to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSpellStruct(IntPtr L) {
        try {
            // lua_gettop gives the argument count, and only a call with none builds an instance.
            // SpellStruct.New() pushes one object and returns 1, while SpellStruct.New(5) takes
            // the error branch.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0) {
                SpellStruct obj = new SpellStruct();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SpellStruct.New");
            }
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsPassivity(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            // luaL_checknumber raises a Lua error for a non-number, and the cast truncates toward
            // zero, so an id of 12.9 is tested as 12.
            int id = (int)LuaDLL.luaL_checknumber(L, 1);
            bool o = SpellStruct.IsPassivity(id);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Format(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            // Slot 1 must hold a SpellStruct, the receiver of a colon call such as spell:Format().
            // CheckObject raises a Lua error for anything else.
            SpellStruct obj = (SpellStruct)ToLua.CheckObject(L, 1, typeof(SpellStruct));
            obj.Format();
            // Format's effect stays on the object, and returning 0 tells Lua that no values were
            // pushed.
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EFFECT_MAX(IntPtr L) {
        try {
            // The constant is pushed as a Lua number, whereas the instance int fields below use
            // lua_pushinteger.
            LuaDLL.lua_pushnumber(L, SpellStruct.EFFECT_MAX);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LEVEL_MAX(IntPtr L) {
        try {
            LuaDLL.lua_pushnumber(L, SpellStruct.LEVEL_MAX);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Level(IntPtr L) {
        // o is declared outside the try so the catch can tell a nil receiver from other failures.
        // With nil in slot 1 the cast yields null, obj.Level throws, and the message becomes
        // 'attempt to index Level on a nil value'. A non-null value of the wrong type fails the
        // cast instead, and its exception message is passed on. Every field accessor below repeats
        // this pattern.
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            int ret = obj.Level;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MaxLevel(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            int ret = obj.MaxLevel;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxLevel on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Visual(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // ViForeignKey results go out through PushValue, while Proc, Effect and Levels below
            // go out through PushObject.
            ViForeignKey<VisualSpellStruct> ret = obj.Visual;
            ToLua.PushValue(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Visual on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OriginalSpell(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            ViForeignKey<SpellStruct> ret = obj.OriginalSpell;
            ToLua.PushValue(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OriginalSpell on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_NextSpell(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            ViForeignKey<SpellStruct> ret = obj.NextSpell;
            ToLua.PushValue(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index NextSpell on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Proc(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // Proc is handed to Lua as a single object, not expanded into separate fields.
            SpellProcStruct ret = obj.Proc;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Proc on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Effect(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            ViStaticArray<SpellEffectStruct> ret = obj.Effect;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Effect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Levels(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            ViStaticArray<SpellLevelStruct> ret = obj.Levels;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Levels on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Level(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // Slot 2 holds the assigned value, as in spell.Level = 3. A non-number raises a Lua
            // error before the field changes, and a fractional value is truncated, so 3.5 is
            // stored as 3.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.Level = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MaxLevel(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // Slot 2 goes through the same check and truncation as set_Level. Nothing in this
            // setter reads Level or LEVEL_MAX.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.MaxLevel = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MaxLevel on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Visual(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // CheckObject requires slot 2 to hold a ViForeignKey<VisualSpellStruct>. A key of
            // another element type, such as ViForeignKey<SpellStruct>, raises a Lua error and
            // leaves Visual unchanged.
            ViForeignKey<VisualSpellStruct> arg0 = (ViForeignKey<VisualSpellStruct>)ToLua.CheckObject(L, 2, typeof(ViForeignKey<VisualSpellStruct>));
            obj.Visual = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Visual on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_OriginalSpell(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // OriginalSpell and NextSpell share the ViForeignKey<SpellStruct> type, so a key read
            // from one passes this check when assigned to the other.
            ViForeignKey<SpellStruct> arg0 = (ViForeignKey<SpellStruct>)ToLua.CheckObject(L, 2, typeof(ViForeignKey<SpellStruct>));
            obj.OriginalSpell = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OriginalSpell on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_NextSpell(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            ViForeignKey<SpellStruct> arg0 = (ViForeignKey<SpellStruct>)ToLua.CheckObject(L, 2, typeof(ViForeignKey<SpellStruct>));
            obj.NextSpell = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index NextSpell on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Proc(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            SpellProcStruct arg0 = (SpellProcStruct)ToLua.CheckObject(L, 2, typeof(SpellProcStruct));
            obj.Proc = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Proc on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Effect(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // The whole array object is replaced, not edited element by element. A ViStaticArray
            // of another element type fails the check, and the exception comes before the
            // assignment, so Effect keeps its old array.
            ViStaticArray<SpellEffectStruct> arg0 = (ViStaticArray<SpellEffectStruct>)ToLua.CheckObject(L, 2, typeof(ViStaticArray<SpellEffectStruct>));
            obj.Effect = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Effect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Levels(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellStruct obj = (SpellStruct)o;
            // Levels is likewise swapped as a whole array after slot 2 is checked against
            // ViStaticArray<SpellLevelStruct>.
            ViStaticArray<SpellLevelStruct> arg0 = (ViStaticArray<SpellLevelStruct>)ToLua.CheckObject(L, 2, typeof(ViStaticArray<SpellLevelStruct>));
            obj.Levels = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Levels on a nil value" : e.Message);
        }
    }
}
