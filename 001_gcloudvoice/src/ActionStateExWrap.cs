/*
 * Exposes the ActionStateEx enum to Lua through the ToLua LuaState API. Register opens an enum
 * table, attaches a read-only accessor for each of the eleven members plus an IntToEnum function,
 * and closes the table. Each accessor is a static callback that pushes its fixed enum value onto
 * the Lua stack and returns 1, the number of results it leaves there for Lua.
 */
using System;
using LuaInterface;

public class ActionStateExWrap
{
	public static void Register(LuaInterface.LuaState L)
    {
        // BeginEnum and EndEnum bracket the registrations, so every RegVar and RegFunction between
        // them goes into the ActionStateEx table. Passing null as the setter gives Lua no way to
        // assign a member.
        L.BeginEnum(typeof(ActionStateEx));
        L.RegVar("SHI_BU_KE_DANG", get_SHI_BU_KE_DANG, null);
        L.RegVar("CHONG_FENG", get_CHONG_FENG, null);
        L.RegVar("ATTACK_STRENGTH", get_ATTACK_STRENGTH, null);
        L.RegVar("SHAPESHIFT", get_SHAPESHIFT, null);
        L.RegVar("RADIATE_DMG", get_RADIATE_DMG, null);
        L.RegVar("RESEASE_CURE", get_RESEASE_CURE, null);
        L.RegVar("RECEIVE_CURE", get_RECEIVE_CURE, null);
        L.RegVar("YOUYA", get_YOUYA, null);
        L.RegVar("BAOZAO", get_BAOZAO, null);
        L.RegVar("TIANSHI_MARK", get_TIANSHI_MARK, null);
        L.RegVar("BINGNV_MARK", get_BINGNV_MARK, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
    }

    /// <summary>
    /// MonoPInvokeCallback lets this static method be handed to native Lua as a C function under
    /// AOT platforms; every getter below follows the same pattern.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SHI_BU_KE_DANG(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.SHI_BU_KE_DANG);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CHONG_FENG(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.CHONG_FENG);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ATTACK_STRENGTH(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.ATTACK_STRENGTH);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SHAPESHIFT(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.SHAPESHIFT);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RADIATE_DMG(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.RADIATE_DMG);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RESEASE_CURE(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.RESEASE_CURE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RECEIVE_CURE(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.RECEIVE_CURE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_YOUYA(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.YOUYA);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BAOZAO(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.BAOZAO);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TIANSHI_MARK(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.TIANSHI_MARK);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BINGNV_MARK(IntPtr L)
    {
        ToLua.Push(L, ActionStateEx.BINGNV_MARK);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Argument 1 is read as a Lua number and truncated toward zero, so 3.9 becomes 3
        // (SHAPESHIFT). A non-number argument reads as 0 (SHI_BU_KE_DANG). The cast checks no
        // range, so 42 yields an enum value with no named member.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        ActionStateEx o = (ActionStateEx)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
