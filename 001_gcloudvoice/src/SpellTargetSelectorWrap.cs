/*
 * Binds SpellTargetSelector to Lua with the same ToLua callback pattern. Register exposes a
 * zero-argument constructor, Clear, two lookup methods, an overloaded GetEntities, a static
 * MaxEntityCount that Lua can read and write, and three read-only instance properties. Each
 * callback reads its arguments by stack slot, with the selector in slot 1 for instance members,
 * and converts any exception into a Lua error. GetEntities and Clear push nothing back, while
 * EntityCount, PosList and EntityList let scripts read the selector's contents.
 */
using UnityEngine;
using System;
using LuaInterface;

public class SpellTargetSelectorWrap {
    public static void Register(LuaState L) {
        L.BeginClass(typeof(SpellTargetSelector), typeof(System.Object), null);
        L.RegFunction("Clear", Clear);
        L.RegFunction("GetEntity", GetEntity);
        L.RegFunction("GetEntityCount", GetEntityCount);
        L.RegFunction("GetEntities", GetEntities);
        L.RegFunction("New", _CreateSpellTargetSelector);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("MaxEntityCount", get_MaxEntityCount, set_MaxEntityCount);
        // EntityCount, PosList and EntityList have null setters, so Lua can read them but cannot
        // assign new values to these names.
        L.RegVar("EntityCount", get_EntityCount, null);
        L.RegVar("PosList", get_PosList, null);
        L.RegVar("EntityList", get_EntityList, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSpellTargetSelector(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);

            // Only New() with no arguments creates a selector, and any argument sends the call to
            // the 'invalid arguments' error.
            if (count == 0) {
                SpellTargetSelector obj = new SpellTargetSelector();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SpellTargetSelector.New");
            }
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            SpellTargetSelector obj = (SpellTargetSelector)ToLua.CheckObject(L, 1, typeof(SpellTargetSelector));
            obj.Clear();
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetEntity(IntPtr L) {
        try {
            // Exactly two slots are accepted, the selector and an index, as in sel:GetEntity(0). A
            // fractional index is truncated before GetEntity sees it.
            ToLua.CheckArgsCount(L, 2);
            SpellTargetSelector obj = (SpellTargetSelector)ToLua.CheckObject(L, 1, typeof(SpellTargetSelector));
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            GameUnit o = obj.GetEntity(arg0);
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetEntityCount(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            SpellTargetSelector obj = (SpellTargetSelector)ToLua.CheckObject(L, 1, typeof(SpellTargetSelector));
            // Slot 2 must hold a value ToLua recognises as UnitNature, or CheckObject raises a Lua
            // error.
            UnitNature arg0 = (UnitNature)ToLua.CheckObject(L, 2, typeof(UnitNature));
            int o = obj.GetEntityCount(arg0);
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetEntities(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);

            // Both overloads take seven arguments, so the branches differ only in slot 5: a
            // SpellStruct selects this one and an int selects the next. The SpellStruct test runs
            // first. Any other count or type pattern reaches the 'invalid arguments' error.
            if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(SpellTargetSelector), typeof(GameUnit), typeof(int), typeof(ApplyTarget), typeof(SpellStruct), typeof(int), typeof(int))) {
                // CheckTypes has already verified every slot, so these reads use the unchecked
                // ToObject and lua_tonumber. Number slots are still truncated to int.
                SpellTargetSelector obj = (SpellTargetSelector)ToLua.ToObject(L, 1);
                GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
                int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
                ApplyTarget arg2 = (ApplyTarget)ToLua.ToObject(L, 4);
                SpellStruct arg3 = (SpellStruct)ToLua.ToObject(L, 5);
                int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
                int arg5 = (int)LuaDLL.lua_tonumber(L, 7);
                obj.GetEntities(arg0, arg1, arg2, arg3, arg4, arg5);
                // GetEntities pushes no result back to Lua.
                return 0;
            }
            else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(SpellTargetSelector), typeof(GameUnit), typeof(int), typeof(ApplyTarget), typeof(int), typeof(int), typeof(int))) {
                SpellTargetSelector obj = (SpellTargetSelector)ToLua.ToObject(L, 1);
                GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
                int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
                ApplyTarget arg2 = (ApplyTarget)ToLua.ToObject(L, 4);
                int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
                int arg4 = (int)LuaDLL.lua_tonumber(L, 6);
                int arg5 = (int)LuaDLL.lua_tonumber(L, 7);
                obj.GetEntities(arg0, arg1, arg2, arg3, arg4, arg5);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: SpellTargetSelector.GetEntities");
            }
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MaxEntityCount(IntPtr L) {
        try {
            // MaxEntityCount is static, so neither of its accessors reads a receiver from the
            // stack.
            LuaDLL.lua_pushinteger(L, SpellTargetSelector.MaxEntityCount);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EntityCount(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellTargetSelector obj = (SpellTargetSelector)o;
            int ret = obj.EntityCount;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityCount on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PosList(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellTargetSelector obj = (SpellTargetSelector)o;
            System.Collections.Generic.List<ViInt3> ret = obj.PosList;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PosList on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_EntityList(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpellTargetSelector obj = (SpellTargetSelector)o;
            ViEntityList ret = obj.EntityList;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityList on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MaxEntityCount(IntPtr L) {
        try {
            // The new value is read from slot 2 and stored in the static field that every selector
            // shares. A non-number raises a Lua error before anything changes.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            SpellTargetSelector.MaxEntityCount = arg0;
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
