using LuaInterface;
using System;

public class BuildingWrap
{
    public static void Register(LuaState L)
    {
        // Naming GameUnit as the base type places Building under GameUnit in the Lua class
        // registration.
        L.BeginClass(typeof(Building), typeof(GameUnit), null);
        L.RegFunction("OnEnterSpace", OnEnterSpace);
        L.RegFunction("OnLeaveSpace", OnLeaveSpace);
        L.RegFunction("OnChangeAttackState", OnChangeAttackState);
        L.RegFunction("OnEnterDeathState", OnEnterDeathState);
        L.RegFunction("GetApplyTarget", GetApplyTarget);
        L.RegFunction("New", _CreateBuilding);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateBuilding(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Building.New() accepts only an empty argument list; passing any argument raises the
            // Lua error below.
            if (count == 0)
            {
                Building obj = new Building();
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Building.New");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnEnterSpace(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Building obj = (Building)ToLua.CheckObject(L, 1, typeof(Building));
            // Slot 2 must hold a ViSpace. CheckObject rejects any other type before OnEnterSpace
            // is called.
            ViSpace arg0 = (ViSpace)ToLua.CheckObject(L, 2, typeof(ViSpace));
            obj.OnEnterSpace(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnLeaveSpace(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Building obj = (Building)ToLua.CheckObject(L, 1, typeof(Building));
            // OnLeaveSpace takes its ViSpace from slot 2 under the same checks as OnEnterSpace.
            ViSpace arg0 = (ViSpace)ToLua.CheckObject(L, 2, typeof(ViSpace));
            obj.OnLeaveSpace(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnChangeAttackState(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Building obj = (Building)ToLua.CheckObject(L, 1, typeof(Building));
            // The state handler takes no arguments beyond the building and returns no values to
            // Lua.
            obj.OnChangeAttackState();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnEnterDeathState(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Building obj = (Building)ToLua.CheckObject(L, 1, typeof(Building));
            obj.OnEnterDeathState();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetApplyTarget(IntPtr L)
    {
        try
        {
            // GetApplyTarget is overloaded on one or two ViRefList2<ViObserverNode> lists. A stack
            // count of 2 or 3 picks the overload, after CheckTypes confirms each type.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(Building), typeof(ViRefList2<ViObserverNode>)))
            {
                Building obj = (Building)ToLua.ToObject(L, 1);
                ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)ToLua.ToObject(L, 2);
                // Whatever GameUnit GetApplyTarget returns is pushed as the single result.
                GameUnit o = obj.GetApplyTarget(arg0);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(Building), typeof(ViRefList2<ViObserverNode>), typeof(ViRefList2<ViObserverNode>)))
            {
                // Three values select the two-list overload. Both lists are cast only after
                // CheckTypes has matched their types.
                Building obj = (Building)ToLua.ToObject(L, 1);
                ViRefList2<ViObserverNode> arg0 = (ViRefList2<ViObserverNode>)ToLua.ToObject(L, 2);
                ViRefList2<ViObserverNode> arg1 = (ViRefList2<ViObserverNode>)ToLua.ToObject(L, 3);
                GameUnit o = obj.GetApplyTarget(arg0, arg1);
                ToLua.PushObject(L, o);
                return 1;
            }
            else
            {
                // Any other argument count or list type raises a Lua error naming the method.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Building.GetApplyTarget");
            }
        }
        catch (Exception e)
        {
            // Exceptions from either GetApplyTarget overload are reported to Lua rather than
            // thrown across the callback.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
