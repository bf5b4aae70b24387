/*
 * Exposes members of a GameUnit to Lua scripts as getter and setter callbacks for the ToLua
 * binding layer. Every callback follows the same pattern. It takes the unit from Lua stack slot 1
 * and reads or assigns one member. It then returns how many results it left on the Lua stack: one
 * for a getter, zero for a setter. Setters read the new value from stack slot 2, either as a
 * number cast to the member's integer type or as an object checked by ToLua against the member's
 * type. Any exception is converted into a Lua error, and a null receiver gets the "attempt to
 * index ... on a nil value" wording.
 */
using System;
using LuaInterface;
public partial class GameUnitWrap
{
    /// <summary>
    /// The callback attribute lets the native Lua runtime call this static method through a
    /// function pointer, which ahead-of-time compiled builds need for calls from native code into
    /// managed code; every accessor below carries it for the same reason.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_FSMState(IntPtr L)
    {
        // Declared before the try so the catch can still see whether the receiver was resolved,
        // which decides the error message.
        object o = null;

        try
        {
            // Slot 1 holds the value Lua is indexing. If it is nil, ToObject yields null and the
            // member access below fails; o is still null then, so the catch reports the nil-index
            // message.
            o = LuaInterface.ToLua.ToObject(L, 1);
            // A non-null object of another type makes this cast throw; o is then non-null, so the
            // catch forwards that exception's own message instead of the nil wording.
            GameUnit obj = (GameUnit)o;
            int ret = obj.FSMState;
            // The int goes to Lua as an integer, and returning 1 tells Lua that the single value
            // now on top of the stack is this call's result.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            // toluaL_exception turns the managed exception into a Lua error, and its return value
            // becomes this callback's result. The message is chosen only by whether slot 1
            // produced an object.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FSMState on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_AutoAtkActive(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            bool ret = obj.AutoAtkActive;
            // Pushed as a Lua boolean, so scripts see true or false rather than 1 or 0.
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AutoAtkActive on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_AssistantTick(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // This is the read side of AssistantTick. set_AssistantTick further down writes the
            // same member, so a script can read, adjust and store it back.
            int ret = obj.AssistantTick;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AssistantTick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_PositiveDmgTick(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // PositiveDmgTick is read as an int here and written by set_PositiveDmgTick below,
            // which truncates the Lua number before assigning.
            int ret = obj.PositiveDmgTick;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PositiveDmgTick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_TracePosNode(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            ViDoubleLinkNode2<TracePosition> ret = obj.TracePosNode;
            // Object-typed members go through ToLua.PushObject instead of the lua_push primitives
            // that the int and bool getters use.
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TracePosNode on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_PhysicsDmgList(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // PhysicsDmgList and MagicDmgList below share the DamageList type but are separate
            // members, so each getter exposes its own list.
            DamageList ret = obj.PhysicsDmgList;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PhysicsDmgList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_MagicDmgList(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            DamageList ret = obj.MagicDmgList;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MagicDmgList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_DmgedList(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // DmgedList is typed ModifyDamageList, not DamageList like the two lists above, so
            // scripts reach it through a different Lua type.
            ModifyDamageList ret = obj.DmgedList;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DmgedList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_ChargeMovableFlag(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // Like AutoAtkActive, this flag is pushed as a Lua boolean; there is no matching
            // setter in this class, so Lua can only read it here.
            bool ret = obj.ChargeMovableFlag;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChargeMovableFlag on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_ChargeYaw(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // ChargeYaw, ChargeDuration and BlowUpHeight are all plain ints pushed with
            // lua_pushinteger; the wrapper applies no unit conversion, so Lua sees exactly the
            // stored value.
            int ret = obj.ChargeYaw;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChargeYaw on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_ChargeDuration(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            int ret = obj.ChargeDuration;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ChargeDuration on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BlowUpHeight(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            int ret = obj.BlowUpHeight;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BlowUpHeight on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CurrentSpellID(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            short ret = obj.CurrentSpellID;
            // The short is widened and pushed as a Lua number rather than through lua_pushinteger.
            // Every short from -32768 to 32767 converts exactly, so no precision is lost on the
            // way out.
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentSpellID on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_AuraChannels(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // AuraChannels is handed to Lua as a UnitAuraChannels object through PushObject.
            UnitAuraChannels ret = obj.AuraChannels;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AuraChannels on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CachePos(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            ViInt3 ret = obj.CachePos;
            // ViInt3 takes the ToLua.PushValue path instead of PushObject, unlike the other
            // object-typed members in this class.
            LuaInterface.ToLua.PushValue(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CachePos on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CacheSpellHandle(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // The member's static type is SpellHandleInterface, so Lua receives whatever object
            // the unit currently holds under that interface.
            SpellHandleInterface ret = obj.CacheSpellHandle;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CacheSpellHandle on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CacheEffectList(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // The list is generic over EffectInterface; PushObject receives it as a plain object,
            // the same as the non-generic members.
            ViRefList2<EffectInterface> ret = obj.CacheEffectList;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CacheEffectList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_StateProperty(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // StateProperty and StatePropertyEx below are two distinct members of the same
            // StateProperty type, each pushed on its own.
            StateProperty ret = obj.StateProperty;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StateProperty on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_StatePropertyEx(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            StateProperty ret = obj.StatePropertyEx;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StatePropertyEx on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_DisStealthList(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // This is the last getter. Every setter that follows returns 0 instead of 1 because it
            // leaves nothing on the Lua stack.
            DisStealthList ret = obj.DisStealthList;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DisStealthList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_AssistantList(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // CheckObject checks slot 2 against the exact generic list type before the cast. A Lua
            // value of another type fails there, before the assignment runs, so the member keeps
            // its old list.
            ViRefList2<AssistantNode> arg0 = (ViRefList2<AssistantNode>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefList2<AssistantNode>));
            // Returning 0 after this assignment tells Lua the setter produced no results.
            obj.AssistantList = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AssistantList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_PositiveDmgList(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // PositiveDmgList uses the same ViRefList2<AssistantNode> type as AssistantList, so
            // one checked list type serves both setters.
            ViRefList2<AssistantNode> arg0 = (ViRefList2<AssistantNode>)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViRefList2<AssistantNode>));
            obj.PositiveDmgList = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PositiveDmgList on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_EntityStateType(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // The new value arrives as a ToLua object checked against EntityStateType and cast to
            // it. A number passed where a checked object is expected goes through CheckObject
            // rather than luaL_checknumber.
            EntityStateType arg0 = (EntityStateType)LuaInterface.ToLua.CheckObject(L, 2, typeof(EntityStateType));
            obj.EntityStateType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityStateType on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_StartYaw(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // luaL_checknumber reads slot 2 as a double and rejects a non-number argument. The int
            // cast truncates toward zero, so 90.9 becomes 90 and -90.9 becomes -90. A double
            // outside the int range gives an unspecified result under this unchecked cast.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.StartYaw = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartYaw on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_StartPosition(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // Unlike the integer setters, the position must arrive as a ToLua object that passes
            // the ViInt3 check, so a script passes a ViInt3 value rather than separate
            // coordinates.
            ViInt3 arg0 = (ViInt3)LuaInterface.ToLua.CheckObject(L, 2, typeof(ViInt3));
            obj.StartPosition = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index StartPosition on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Faction(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // Faction uses the same numeric conversion as StartYaw. A Lua value of 2 is assigned
            // as 2, while 1.5 is silently truncated to 1.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.Faction = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Faction on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_MoveSpeed(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // No range check happens in this wrapper: -3.2 from Lua is assigned to MoveSpeed as
            // -3.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.MoveSpeed = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MoveSpeed on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_EntityControllor(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // EntityControllor is checked and cast like the other object setters, so a mismatched
            // argument errors out before the member is touched.
            EntityControllor arg0 = (EntityControllor)LuaInterface.ToLua.CheckObject(L, 2, typeof(EntityControllor));
            obj.EntityControllor = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index EntityControllor on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_AssistantTick(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // This is the write side of get_AssistantTick above. A script passing 120.0 assigns
            // the integer 120, and passing 120.9 also assigns 120 because of truncation.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.AssistantTick = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AssistantTick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_PositiveDmgTick(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // This pairs with get_PositiveDmgTick. A Lua value of 7.9 is assigned as 7, so
            // fractional parts written from scripts are dropped.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.PositiveDmgTick = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PositiveDmgTick on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_CurrentSpellID(IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            GameUnit obj = (GameUnit)o;
            // The double is cast to short, so fractions are truncated and the value has to lie in
            // -32768..32767. For example, 1200.6 becomes 1200, while 40000 is outside short and
            // gives an unspecified result under the unchecked cast. get_CurrentSpellID returns the
            // value to Lua as a plain number.
            short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.CurrentSpellID = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentSpellID on a nil value" : e.Message);
        }
    }

}
