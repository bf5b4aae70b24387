/*
 * Exposes SpaceEntity to Lua: Register declares the type, with ViSpaceEntity as its base, and
 * binds each Lua-visible name to one static callback in this class. Every callback reads its
 * receiver and arguments from the Lua stack of the state it is handed, calls the matching
 * SpaceEntity member, pushes any result and returns how many values it pushed. Methods with one C#
 * signature check the argument count and types up front, while overloaded names pick a signature
 * by count and type. C# exceptions raised inside a callback are caught and turned into Lua errors.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Holds no state: the instance constructor is empty and every binding is static.
/// </summary>
public class SpaceEntityWrap
{
    public SpaceEntityWrap() {
    }
    /// <summary>
    /// Builds the Lua class table for SpaceEntity, with every RegFunction and RegVar made between
    /// BeginClass and EndClass. RegVar pairs a getter with a setter; BodyRadius, Physics,
    /// BodyPhysics, ColliderPhysics and PosProvider get null as setter, so Lua is given no write
    /// callback for them.
    /// </summary>
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(SpaceEntity), typeof(ViSpaceEntity), null);
        L.RegFunction("Destroy", new LuaInterface.LuaCSFunction(Destroy));
        L.RegFunction("SetActive", new LuaInterface.LuaCSFunction(SetActive));
        L.RegFunction("SetVisible", new LuaInterface.LuaCSFunction(SetVisible));
        L.RegFunction("SetYaw", new LuaInterface.LuaCSFunction(SetYaw));
        L.RegFunction("SetTurnLock", new LuaInterface.LuaCSFunction(SetTurnLock));
        L.RegFunction("ChargeTo", new LuaInterface.LuaCSFunction(ChargeTo));
        L.RegFunction("ChargeToMovable", new LuaInterface.LuaCSFunction(ChargeToMovable));
        L.RegFunction("BlowUpTo", new LuaInterface.LuaCSFunction(BlowUpTo));
        L.RegFunction("SynchroPhysics", new LuaInterface.LuaCSFunction(SynchroPhysics));
        L.RegFunction("OnLogicUpdate", new LuaInterface.LuaCSFunction(OnLogicUpdate));
        L.RegFunction("OnVisualUpdate", new LuaInterface.LuaCSFunction(OnVisualUpdate));
        L.RegFunction("SetDefaultAnim", new LuaInterface.LuaCSFunction(SetDefaultAnim));
        L.RegFunction("MoveTo", new LuaInterface.LuaCSFunction(MoveTo));
        L.RegFunction("StopMove", new LuaInterface.LuaCSFunction(StopMove));
        // New maps to _CreateSpaceEntity, which accepts only a call with no arguments.
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateSpaceEntity));
        // __tostring is the Lua metamethod used by tostring(); it goes to the shared
        // ToLua.op_ToString helper rather than a callback in this class.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        L.RegVar("Yaw", new LuaInterface.LuaCSFunction(get_Yaw), new LuaInterface.LuaCSFunction(set_Yaw));
        L.RegVar("Position", new LuaInterface.LuaCSFunction(get_Position), new LuaInterface.LuaCSFunction(set_Position));
        L.RegVar("BodyRadius", new LuaInterface.LuaCSFunction(get_BodyRadius), null);
        L.RegVar("Physics", new LuaInterface.LuaCSFunction(get_Physics), null);
        L.RegVar("BodyPhysics", new LuaInterface.LuaCSFunction(get_BodyPhysics), null);
        L.RegVar("ColliderPhysics", new LuaInterface.LuaCSFunction(get_ColliderPhysics), null);
        L.RegVar("BodyHeight", new LuaInterface.LuaCSFunction(get_BodyHeight), new LuaInterface.LuaCSFunction(set_BodyHeight));
        L.RegVar("Active", new LuaInterface.LuaCSFunction(get_Active), new LuaInterface.LuaCSFunction(set_Active));
        L.RegVar("ExtraSpeed", new LuaInterface.LuaCSFunction(get_ExtraSpeed), new LuaInterface.LuaCSFunction(set_ExtraSpeed));
        L.RegVar("PosProvider", new LuaInterface.LuaCSFunction(get_PosProvider), null);
        L.EndClass();
    }

    /// <summary>
    /// lua_gettop counts every value passed, so SpaceEntity.New() gives 0, builds an entity and
    /// pushes it as the single result; SpaceEntity:New() passes the class table as a first
    /// argument, gives 1 and raises the invalid-arguments error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateSpaceEntity(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                SpaceEntity obj = new SpaceEntity();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: SpaceEntity.New");
            }
        }
        catch (Exception e) {
            // Exceptions from the constructor or the push become a Lua error; no custom message is
            // passed here, unlike the property callbacks below.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Takes only the receiver: entity:Destroy(x) gives a count of 2 and fails CheckArgsCount, and
    /// CheckObject rejects a slot-1 value that is not a SpaceEntity. Returns 0 because nothing is
    /// pushed back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Destroy(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));

            obj.Destroy();
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Expects (entity, bool); slot 2 is read with luaL_checkboolean before SetActive is called.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetActive(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));

            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetActive(arg0);
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Same shape as SetActive, forwarding the checked boolean to SetVisible.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetVisible(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));

            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetVisible(arg0);
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Overloaded by argument count: entity:SetYaw(90) arrives as 2 stack values and calls
    /// SetYaw(int); entity:SetYaw(90, true) arrives as 3 and calls SetYaw(int, bool). Any other
    /// count, or types that fail CheckTypes, falls through to the invalid-arguments error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetYaw(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SpaceEntity), typeof(int))) {
                // CheckTypes has already matched every slot, so the reads below use the unchecked
                // ToObject and lua_tonumber.
                SpaceEntity obj = (SpaceEntity)ToLua.ToObject(L, 1);
                // The (int) cast truncates toward zero, so a Lua 90.7 becomes 90 and -1.5 becomes
                // -1.
                int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
                obj.SetYaw(arg0);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(SpaceEntity), typeof(int), typeof(bool))) {
                SpaceEntity obj = (SpaceEntity)ToLua.ToObject(L, 1);
                int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
                bool arg1 = LuaDLL.lua_toboolean(L, 3);
                obj.SetYaw(arg0, arg1);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: SpaceEntity.SetYaw");
            }
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    }

    /// <summary>
    /// Expects (entity, bool) and forwards the flag to SetTurnLock, checked the same way as
    /// SetActive.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetTurnLock(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));

            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetTurnLock(arg0);
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Two overloads, both of 4 values, told apart only by slot 2: a List&lt;ViInt3&gt; is tried
    /// first, then a single ViInt3. The two trailing integers are passed in the same order in both
    /// forms.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ChargeTo(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);

            if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(SpaceEntity), typeof(List<ViInt3>), typeof(int), typeof(int))) {
                SpaceEntity obj = (SpaceEntity)ToLua.ToObject(L, 1);
                List<ViInt3> arg0 = (List<ViInt3>)ToLua.ToObject(L, 2);
                int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
                int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
                obj.ChargeTo(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(SpaceEntity), typeof(ViInt3), typeof(int), typeof(int))) {
                SpaceEntity obj = (SpaceEntity)ToLua.ToObject(L, 1);
                ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
                int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
                int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
                obj.ChargeTo(arg0, arg1, arg2);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: SpaceEntity.ChargeTo");
            }
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    }

    /// <summary>
    /// Unlike ChargeTo, one fixed signature: CheckArgsCount demands exactly 4 values and each slot
    /// is type-checked where it is read, so slot 2 must be a ViInt3 and a list is rejected.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ChargeToMovable(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 4);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));
            ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
            // luaL_checknumber rejects a non-number before the truncating int cast; 3.9 becomes 3.
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
            obj.ChargeToMovable(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Needs exactly 5 values: the entity, a ViInt3 and three integers, forwarded to BlowUpTo in
    /// stack order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int BlowUpTo(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 5);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));
            ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
            int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
            obj.BlowUpTo(arg0, arg1, arg2, arg3);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    }

    /// <summary>
    /// Takes the entity and one checked boolean and forwards it to SynchroPhysics.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SynchroPhysics(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SynchroPhysics(arg0);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Lets Lua drive the entity's logic update with one integer argument; a fractional Lua number
    /// is truncated, so 33.3 passes 33.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnLogicUpdate(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));

            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.OnLogicUpdate(arg0);
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Same shape as OnLogicUpdate, forwarding the integer to OnVisualUpdate.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnVisualUpdate(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));

            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.OnVisualUpdate(arg0);
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    } 

    /// <summary>
    /// Needs exactly 3 values; slots 2 and 3 are read with ToLua.CheckString and passed to
    /// SetDefaultAnim in that order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetDefaultAnim(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 3);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));
            string arg0 = ToLua.CheckString(L, 2);
            string arg1 = ToLua.CheckString(L, 3);
            obj.SetDefaultAnim(arg0, arg1);
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    }

    /// <summary>
    /// Three overloads: with 2 values, slot 2 decides between a List&lt;ViInt3&gt; path and a
    /// single ViInt3 target, the list being tried first; with 5 values the call also carries a
    /// ViProvider&lt;ViInt3&gt; and two integers. A 5-value call whose slot 2 is a single ViInt3
    /// matches none of these and raises the error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int MoveTo(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SpaceEntity), typeof(List<ViInt3>))) {
                SpaceEntity obj = (SpaceEntity)ToLua.ToObject(L, 1);
                List<ViInt3> arg0 = (List<ViInt3>)ToLua.ToObject(L, 2);
                obj.MoveTo(arg0);
                return 0;
            }
            else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SpaceEntity), typeof(ViInt3))) {
                SpaceEntity obj = (SpaceEntity)ToLua.ToObject(L, 1);
                ViInt3 arg0 = (ViInt3)ToLua.ToObject(L, 2);
                obj.MoveTo(arg0);
                return 0;
            }
            else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(SpaceEntity), typeof(List<ViInt3>), typeof(ViProvider<ViInt3>), typeof(int), typeof(int))) {
                SpaceEntity obj = (SpaceEntity)ToLua.ToObject(L, 1);
                List<ViInt3> arg0 = (List<ViInt3>)ToLua.ToObject(L, 2);
                // Slot 3 is handed to MoveTo as the provider object read from the stack.
                ViProvider<ViInt3> arg1 = (ViProvider<ViInt3>)ToLua.ToObject(L, 3);
                int arg2 = (int)LuaDLL.lua_tonumber(L, 4);
                int arg3 = (int)LuaDLL.lua_tonumber(L, 5);
                obj.MoveTo(arg0, arg1, arg2, arg3);
                return 0;
            }
            else {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: SpaceEntity.MoveTo");
            }
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    }

    /// <summary>
    /// Takes only the receiver and returns nothing to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StopMove(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            SpaceEntity obj = (SpaceEntity)ToLua.CheckObject(L, 1, typeof(SpaceEntity));
            obj.StopMove();
            return 0;
        }
        catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e,null);
        }
    }

    /// <summary>
    /// Property getters differ from the methods above: slot 1 is read without a type check and kept
    /// in o. If it is nil, o stays null, reading obj.Yaw throws, and the catch reports an attempt
    /// to index Yaw on a nil value; any other failure, such as a receiver that fails the cast,
    /// passes e.Message through.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Yaw(IntPtr L) {
        // Declared outside the try so the catch can see whether the receiver was read as null.
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            int ret = obj.Yaw;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Yaw on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Returns the ViInt3 through ToLua.PushValue, while the getters for Physics, BodyPhysics,
    /// ColliderPhysics and PosProvider use PushObject.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Position(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            ViInt3 ret = obj.Position;
            ToLua.PushValue(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Position on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Read-only from Lua, since Register gives BodyRadius no setter; the int is pushed with
    /// lua_pushinteger.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BodyRadius(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            int ret = obj.BodyRadius;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyRadius on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Physics and BodyPhysics both yield a BodyPhysics but read two different members of the
    /// entity.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Physics(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            BodyPhysics ret = obj.Physics;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Physics on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BodyPhysics(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            BodyPhysics ret = obj.BodyPhysics;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyPhysics on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Read-only from Lua; the property is named ColliderPhysics while the value pushed is a
    /// CollidePhysics.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_ColliderPhysics(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            CollidePhysics ret = obj.ColliderPhysics;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ColliderPhysics on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Unlike BodyRadius, BodyHeight also has a setter registered.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BodyHeight(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            int ret = obj.BodyHeight;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyHeight on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Pushes the flag as a Lua boolean; this property is bound apart from the SetActive method
    /// binding.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Active(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            bool ret = obj.Active;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Active on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Pushes the current ExtraSpeed as an integer; set_ExtraSpeed writes it back.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_ExtraSpeed(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            int ret = obj.ExtraSpeed;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ExtraSpeed on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Read-only; exposes the entity's ViProvider&lt;ViInt3&gt;, the same type the 5-value MoveTo
    /// overload accepts.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_PosProvider(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            ViProvider<ViInt3> ret = obj.PosProvider;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PosProvider on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Setters take the receiver the same way as the getters but check the value: slot 2 must be a
    /// number and is truncated to int, so entity.Yaw = 45.9 stores 45.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Yaw(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.Yaw = arg0;
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Yaw on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Slot 2 must be a ViInt3; CheckObject raises an error for any other type before Position is
    /// assigned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Position(IntPtr L)
    {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
            obj.Position = arg0;
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Position on a nil value" : e.Message);
        }
    }


    /// <summary>
    /// Truncates the Lua number to int before assigning, as set_Yaw does.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_BodyHeight(IntPtr L)
    {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.BodyHeight = arg0;
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyHeight on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Slot 2 goes through luaL_checkboolean, so the value is checked as a boolean before
    /// assignment.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Active(IntPtr L) {
        object o = null;
        try {            
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);            
            obj.Active = arg0;
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Active on a nil value" : e.Message);
        }
    }

    /// <summary>
    /// Stores the truncated integer; no range is checked here, so negative values pass through.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_ExtraSpeed(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            SpaceEntity obj = (SpaceEntity)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.ExtraSpeed = arg0;
            return 0;
        }
        catch(Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ExtraSpeed on a nil value" : e.Message);
        }
    }
}
