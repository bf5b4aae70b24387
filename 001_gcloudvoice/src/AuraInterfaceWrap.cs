using LuaInterface;
using System;

public class AuraInterfaceWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(AuraInterface), typeof(System.Object), null);
        L.RegFunction("Destroy", Destroy);
        L.RegFunction("ModifyPeriod", ModifyPeriod);
        L.RegFunction("Start", Start);
        L.RegFunction("Active", Active);
        L.RegFunction("Deactive", Deactive);
        L.RegFunction("End", End);
        L.RegFunction("GetMiscValue", GetMiscValue);
        L.RegFunction("OnStart", OnStart);
        L.RegFunction("OnEnd", OnEnd);
        L.RegFunction("OnTick", OnTick);
        L.RegFunction("CheckActive", CheckActive);
        L.RegFunction("CheckDeactive", CheckDeactive);
        L.RegFunction("OnActive", OnActive);
        L.RegFunction("OnDeactive", OnDeactive);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar entry gets only a getter callback and null for the setter. FIVE_HOUR is read
        // statically, while the others are read from the instance in slot 1.
        L.RegVar("FIVE_HOUR", get_FIVE_HOUR, null);
        L.RegVar("Level", get_Level, null);
        L.RegVar("Delay", get_Delay, null);
        L.RegVar("Period", get_Period, null);
        L.RegVar("TickCount", get_TickCount, null);
        L.RegVar("Info", get_Info, null);
        L.RegVar("Caster", get_Caster, null);
        L.RegVar("ActiveState", get_ActiveState, null);
        L.RegVar("AuraEffect", get_AuraEffect, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            obj.Destroy();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ModifyPeriod(IntPtr L)
    {
        try
        {
            // Two values are required: the aura and the new period.
            ToLua.CheckArgsCount(L, 2);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            // The period is truncated by the int cast, so 250.7 becomes 250 before ModifyPeriod
            // sees it.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.ModifyPeriod(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Start(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            obj.Start();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Active(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            // luaL_checkboolean reads slot 2 as a bool for Active. The two-value count check above
            // ensures that slot exists.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.Active(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Deactive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            // Deactive takes its flag from slot 2 in the same way as Active.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.Deactive(arg0);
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
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            obj.End();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetMiscValue(IntPtr L)
    {
        try
        {
            // GetMiscValue has two C# overloads taking a string and an int. One returns an int;
            // the other returns a bool and writes an int back through a ref parameter.
            int count = LuaDLL.lua_gettop(L);

            // A stack of aura, string and number selects the int-returning overload. Its result is
            // pushed as one Lua integer.
            if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(AuraInterface), typeof(string), typeof(int)))
            {
                AuraInterface obj = (AuraInterface)ToLua.ToObject(L, 1);
                string arg0 = ToLua.ToString(L, 2);
                // lua_tonumber is cast to int, so a key index of 4.6 arrives as 4.
                int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
                int o = obj.GetMiscValue(arg0, arg1);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(AuraInterface), typeof(string), typeof(int)))
            {
                AuraInterface obj = (AuraInterface)ToLua.ToObject(L, 1);
                string arg0 = ToLua.ToString(L, 2);
                int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
                // The ref overload may change arg1. Both the bool and the updated int are pushed
                // in that order, so Lua receives two results.
                bool o = obj.GetMiscValue(arg0, ref arg1);
                LuaDLL.lua_pushboolean(L, o);
                LuaDLL.lua_pushinteger(L, arg1);
                return 2;
            }
            else
            {
                // Any other count or type mix raises a Lua error naming the method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: AuraInterface.GetMiscValue");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnStart(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            obj.OnStart();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnEnd(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            obj.OnEnd();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnTick(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            obj.OnTick();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckActive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            // CheckActive's answer is pushed as a Lua boolean.
            bool o = obj.CheckActive();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckDeactive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            // CheckDeactive's answer is returned to Lua the same way.
            bool o = obj.CheckDeactive();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnActive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            // OnActive reads its bool from slot 2 after the count and receiver checks.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.OnActive(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnDeactive(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            AuraInterface obj = (AuraInterface)ToLua.CheckObject(L, 1, typeof(AuraInterface));
            // OnDeactive reads its flag from slot 2 in the same way as OnActive.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.OnDeactive(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FIVE_HOUR(IntPtr L)
    {
        try
        {
            // FIVE_HOUR is static, so this getter never reads the stack and pushes the value as a
            // Lua integer.
            LuaDLL.lua_pushinteger(L, AuraInterface.FIVE_HOUR);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Level(IntPtr L)
    {
        // o is declared outside the try so the catch block can check whether the receiver in slot
        // 1 was nil.
        object o = null;

        try
        {
            // ToObject takes slot 1 without a type check. A value of another type fails the cast
            // below, and its exception message is passed on.
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            int ret = obj.Level;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // A null o means Lua indexed Level on nil, and reading the property would then throw.
            // That case gets a Lua-style message; other failures keep e.Message.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Level on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Delay(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            // Delay is read from the instance and pushed as an integer, the same pattern as Level.
            int ret = obj.Delay;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Delay on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Period(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            // Period is pushed as an integer; ModifyPeriod is the Lua-callable way to change it.
            int ret = obj.Period;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Period on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TickCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            // TickCount is read from the instance and pushed as an integer.
            int ret = obj.TickCount;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TickCount on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Info(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            AuraStruct ret = obj.Info;
            // Info is pushed with PushObject, exactly as the property returns it.
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Info on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Caster(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            GameUnit ret = obj.Caster;
            // Caster is a GameUnit and is pushed as an object, so Lua can call the members
            // registered for GameUnit on it.
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Caster on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ActiveState(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            bool ret = obj.ActiveState;
            // ActiveState is exposed to Lua as a boolean.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ActiveState on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_AuraEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            AuraInterface obj = (AuraInterface)o;
            // AuraEffect is typed as EffectInterface and is pushed as an object.
            EffectInterface ret = obj.AuraEffect;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AuraEffect on a nil value" : e.Message);
        }
    }
}
