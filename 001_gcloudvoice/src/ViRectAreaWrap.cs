/*
 * Exposes the ViRectArea class to Lua through the tolua binding layer. Register declares the class
 * with ViAreaInterface as its base and maps each Lua-visible name to one of the static callbacks
 * below. Each callback reads its arguments from fixed positions on the Lua stack, calls the
 * matching ViRectArea constructor, method or field, pushes any results and returns how many values
 * it pushed. Every callback catches exceptions and hands them to toluaL_exception, which turns
 * them into Lua errors so none passes out through the native Lua call. Register must run on a
 * LuaState before Lua code can use ViRectArea.
 */
using System;
using LuaInterface;

public class ViRectAreaWrap {

    public static void Register(LuaState L) {
        // Passing ViAreaInterface as the base lets a Lua lookup that misses here fall back to the
        // members registered for the base class.
        L.BeginClass(typeof(ViRectArea), typeof(ViAreaInterface), null);
        L.RegFunction("GetAngle", GetAngle);
        L.RegFunction("GetDir", GetDir);
        L.RegFunction("SetAngle", SetAngle);
        L.RegFunction("InArea", InArea);
        // Lua constructs through ViRectArea.New(...), and _CreateViRectArea picks the overload
        // from the argument count.
        L.RegFunction("New", _CreateViRectArea);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("_angle", get__angle, set__angle);
        L.RegVar("_direction", get__direction, set__direction);
        L.RegVar("_front", get__front, set__front);
        L.RegVar("_halfWidth", get__halfWidth, set__halfWidth);
        L.RegVar("_halfWidth2", get__halfWidth2, set__halfWidth2);
        // The null setter makes Radius read-only from Lua, unlike the underscore fields above it.
        L.RegVar("Radius", get_Radius, null);
        L.EndClass();
    }

    /// <summary>
    /// MonoPInvokeCallback marks the static method so that AOT builds can hand it to native Lua as
    /// a function pointer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateViRectArea(IntPtr L) {
        try {
            // The argument count picks the overload: 4 means (center provider, front, halfWidth,
            // angle), and 5 means five integers (cx, cy, front, halfWidth, angle).
            int count = LuaDLL.lua_gettop(L);

            // The four-argument form is not pre-checked, so CheckObject and luaL_checknumber raise
            // the Lua error themselves when an argument has the wrong type.
            if (count == 4) {
                ViProvider<ViInt3> center = (ViProvider<ViInt3>)ToLua.CheckObject(L, 1, typeof(ViProvider<ViInt3>));
                // The Lua number arrives as a double and the cast to int truncates toward zero, so
                // 2.9 becomes 2 and -2.9 becomes -2.
                int front = (int)LuaDLL.luaL_checknumber(L, 2);
                int halfWidth = (int)LuaDLL.luaL_checknumber(L, 3);
                int angle = (int)LuaDLL.luaL_checknumber(L, 4);
                ViRectArea obj = new ViRectArea(center, front, halfWidth, angle);
                ToLua.PushObject(L, obj);
                return 1;
            }
            // If five arguments fail the integer type check, no conversion is attempted and the
            // call falls through to the invalid-arguments error below.
            if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(int), typeof(int), typeof(int), typeof(int), typeof(int))) {
                int cx = (int)LuaDLL.luaL_checknumber(L, 1);
                int cy = (int)LuaDLL.luaL_checknumber(L, 2);
                int front = (int)LuaDLL.luaL_checknumber(L, 3);
                int halfWidth = (int)LuaDLL.luaL_checknumber(L, 4);
                int angle = (int)LuaDLL.luaL_checknumber(L, 5);
                ViRectArea obj = new ViRectArea(cx, cy, front, halfWidth, angle);
                ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ViRectArea.New");
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAngle(IntPtr L) {
        try {
            // Exactly one argument, the ViRectArea itself, is required, so calling obj.GetAngle()
            // without self fails this check.
            ToLua.CheckArgsCount(L, 1);
            ViRectArea obj = (ViRectArea)ToLua.CheckObject(L, 1, typeof(ViRectArea));
            int angle = obj.GetAngle();
            LuaDLL.lua_pushinteger(L, angle);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDir(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 1);
            ViRectArea obj = (ViRectArea)ToLua.CheckObject(L, 1, typeof(ViRectArea));
            ViInt3 dir = obj.GetDir();
            ToLua.PushValue(L, dir);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetAngle(IntPtr L) {
        try {
            ToLua.CheckArgsCount(L, 2);
            ViRectArea obj = (ViRectArea)ToLua.CheckObject(L, 1, typeof(ViRectArea));
            int angle = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetAngle(angle);
            // SetAngle gives Lua nothing back, so the callback reports zero results.
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InArea(IntPtr L) {
        try {
            int count = LuaDLL.lua_gettop(L);

            // The overload is chosen by count and type: (area, pos, shift) or (area, pos, center,
            // shift). CheckTypes has already verified every argument, so the unchecked ToObject
            // and lua_tonumber reads follow.
            if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(ViRectArea), typeof(ViInt3), typeof(int))) {
                ViRectArea obj = (ViRectArea)ToLua.ToObject(L, 1);
                ViInt3 pos = (ViInt3)ToLua.ToObject(L, 2);
                int shift = (int)LuaDLL.lua_tonumber(L, 3);
                // pos is passed by ref, so InArea may rewrite it. Pushing pos after the boolean
                // hands Lua the value as it stands after the call, giving two results.
                bool result = obj.InArea(ref pos, shift);
                LuaDLL.lua_pushboolean(L, result);
                ToLua.PushValue(L, pos);
                return 2;
            }
            if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(ViRectArea), typeof(ViInt3), typeof(ViInt3), typeof(int))) {
                ViRectArea obj = (ViRectArea)ToLua.ToObject(L, 1);
                ViInt3 pos = (ViInt3)ToLua.ToObject(L, 2);
                ViInt3 center = (ViInt3)ToLua.ToObject(L, 3);
                int shift = (int)LuaDLL.lua_tonumber(L, 4);
                // Both pos and center go by ref and both are pushed back after the boolean, so Lua
                // receives three values in the order result, pos, center.
                bool result = obj.InArea(ref pos, ref center, shift);
                LuaDLL.lua_pushboolean(L, result);
                ToLua.PushValue(L, pos);
                ToLua.PushValue(L, center);
                return 3;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: ViRectArea.InArea");
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__angle(IntPtr L) {
        // o is declared outside the try so the catch can tell a nil self (o still null) from any
        // other failure and choose the message.
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            // If the first argument is not a ViRectArea, this cast throws; o is then non-null, so
            // the exception's own message is reported instead of the nil-index text.
            ViRectArea obj = (ViRectArea)o;
            int ret = obj._angle;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _angle on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__direction(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            ViInt3 ret = obj._direction;
            ToLua.PushValue(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _direction on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__front(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            int ret = obj._front;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _front on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__halfWidth(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            int ret = obj._halfWidth;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _halfWidth on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__halfWidth2(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            long ret = obj._halfWidth2;
            // _halfWidth2 is a long, so it goes through tolua's int64 push instead of
            // lua_pushinteger and keeps all 64 bits.
            LuaDLL.tolua_pushint64(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _halfWidth2 on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Radius(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            int ret = obj.Radius;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Radius on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__angle(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            // Unlike the method callbacks, the setters do not check the argument count. Argument 2
            // is the new value, read as a number and truncated to int.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj._angle = arg0;
            // Setters push nothing, so they report zero results.
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _angle on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__direction(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            // CheckObject raises a Lua error unless argument 2 can be taken as a ViInt3.
            ViInt3 arg0 = (ViInt3)ToLua.CheckObject(L, 2, typeof(ViInt3));
            obj._direction = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _direction on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__front(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj._front = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _front on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__halfWidth(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj._halfWidth = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _halfWidth on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__halfWidth2(IntPtr L) {
        object o = null;
        try {
            o = ToLua.ToObject(L, 1);
            ViRectArea obj = (ViRectArea)o;
            // tolua_checkint64 reads the full 64-bit value to match the long field, pairing with
            // the int64 push in get__halfWidth2.
            long arg0 = LuaDLL.tolua_checkint64(L, 2);
            obj._halfWidth2 = arg0;
            return 0;
        } catch (Exception e) {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index _halfWidth2 on a nil value" : e.Message);
        }
    }
}
