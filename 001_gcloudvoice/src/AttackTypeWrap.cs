using LuaInterface;
using System;

public class AttackTypeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(AttackType));
        L.RegVar("None", get_None, null);
        L.RegVar("Magic", get_Magic, null);
        L.RegVar("Physics", get_Physics, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_None(IntPtr L)
    {
        ToLua.Push(L, AttackType.None);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Magic(IntPtr L)
    {
        ToLua.Push(L, AttackType.Magic);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Physics(IntPtr L)
    {
        ToLua.Push(L, AttackType.Physics);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Slot 1 is read with lua_tonumber and cast to int, so 2.8 becomes 2. The enum cast
        // accepts any int, including values with no named member.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        AttackType o = (AttackType)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
