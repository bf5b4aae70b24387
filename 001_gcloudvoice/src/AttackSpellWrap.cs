/*
 * Exposes AttackSpell to Lua through tolua. Register declares the class with SpellInterface as its
 * base and binds each Lua-visible name to a static callback in this class. Each callback reads its
 * arguments from the Lua stack, forwards them to the matching AttackSpell method, pushes any
 * result and returns how many values it pushed. For instance methods the spell sits at stack index
 * 1, as Lua colon-call syntax supplies it. Bad arguments raise a Lua error through luaL_throw, and
 * exceptions are caught and handed to toluaL_exception so they do not escape into native code.
 */
using LuaInterface;
using System;

public class AttackSpellWrap
{
    public static void Register(LuaState L)
    {
        // Every RegFunction call between BeginClass and EndClass is registered under AttackSpell,
        // which this call declares with SpellInterface as its base type.
        L.BeginClass(typeof(AttackSpell), typeof(SpellInterface), null);
        L.RegFunction("Init", Init);
        L.RegFunction("Reset", Reset);
        L.RegFunction("End", End);
        L.RegFunction("Destroy", Destroy);
        L.RegFunction("ChangeAttackSkin", ChangeAttackSkin);
        L.RegFunction("IsCooling", IsCooling);
        L.RegFunction("GetRemainingTime", GetRemainingTime);
        L.RegFunction("CreateFlyerPosExpress", CreateFlyerPosExpress);
        // Lua creates instances with AttackSpell.New(), and _CreateAttackSpell accepts only an
        // empty argument list.
        L.RegFunction("New", _CreateAttackSpell);
        // __tostring is the Lua metamethod behind tostring(), and it is bound to tolua's shared
        // op_ToString helper.
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the static method as a LuaCSFunction callback that native Lua code can
    /// invoke, which ahead-of-time compiled builds need.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateAttackSpell(IntPtr L)
    {
        try
        {
            // lua_gettop returns the number of values on the stack. New has no self argument, so a
            // count of 0 means New() was called with nothing.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                AttackSpell obj = new AttackSpell();
                // The new spell is pushed onto the Lua stack, and returning 1 tells Lua that one
                // result is waiting there.
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AttackSpell.New");
            }
        }
        catch (Exception e)
        {
            // Any exception from the constructor is turned into a Lua error instead of propagating
            // through the native call boundary.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Init has two C# overloads, so the stack count and a type check starting at index 1
            // choose between them. Two values (spell, GameUnit) select Init(GameUnit).
            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(AttackSpell), typeof(GameUnit)))
            {
                AttackSpell obj = (AttackSpell)ToLua.ToObject(L, 1);
                GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
                obj.Init(arg0);
                return 0;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(AttackSpell), typeof(GameUnit), typeof(AttackSkinStruct)))
            {
                // Three values whose third is an AttackSkinStruct select Init(GameUnit,
                // AttackSkinStruct). Any other count or type mix falls through to the Lua error.
                AttackSpell obj = (AttackSpell)ToLua.ToObject(L, 1);
                GameUnit arg0 = (GameUnit)ToLua.ToObject(L, 2);
                AttackSkinStruct arg1 = (AttackSkinStruct)ToLua.ToObject(L, 3);
                obj.Init(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: AttackSpell.Init");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Reset(IntPtr L)
    {
        try
        {
            // CheckArgsCount requires exactly one value, the spell itself. CheckObject then checks
            // its type, so a wrong receiver fails before Reset runs.
            ToLua.CheckArgsCount(L, 1);
            AttackSpell obj = (AttackSpell)ToLua.CheckObject(L, 1, typeof(AttackSpell));
            obj.Reset();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int End(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AttackSpell obj = (AttackSpell)ToLua.CheckObject(L, 1, typeof(AttackSpell));
            obj.End();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AttackSpell obj = (AttackSpell)ToLua.CheckObject(L, 1, typeof(AttackSpell));
            obj.Destroy();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeAttackSkin(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            AttackSpell obj = (AttackSpell)ToLua.CheckObject(L, 1, typeof(AttackSpell));
            // The Lua number is converted with a C# int cast, which truncates toward zero: 3.9
            // becomes 3 and -1.5 becomes -1.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.ChangeAttackSkin(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsCooling(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AttackSpell obj = (AttackSpell)ToLua.CheckObject(L, 1, typeof(AttackSpell));
            bool o = obj.IsCooling();
            // The bool is pushed as a Lua boolean, and 1 is returned as the result count.
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRemainingTime(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AttackSpell obj = (AttackSpell)ToLua.CheckObject(L, 1, typeof(AttackSpell));
            int o = obj.GetRemainingTime();
            // The remaining time goes back to Lua as an integer, the single result.
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateFlyerPosExpress(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AttackSpell obj = (AttackSpell)ToLua.CheckObject(L, 1, typeof(AttackSpell));
            // CreateFlyerPosExpress returns nothing, so the callback pushes nothing and reports 0
            // results.
            obj.CreateFlyerPosExpress();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
