// Stands in for tolua's runtime: C# handles on Lua functions and tables, and the base of DelegateFactory's wrappers.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// A registry reference to a Lua value; Dispose releases it.
    /// </summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected LuaState luaState;
        protected int reference;

        protected LuaBaseRef(LuaState state, int reference)
        {
            luaState = state;
            this.reference = reference;
        }

        public LuaState GetLuaState()
        {
            return luaState;
        }

        internal void Load(Lua lua)
        {
            if (reference <= 0)
            {
                throw new LuaException("the Lua reference was disposed");
            }
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        public virtual void Dispose()
        {
            if (reference > 0 && luaState.lua != null)
            {
                luaState.lua.Unref(LuaRegistry.Index, reference);
            }
            reference = -1;
        }
    }

    /// <summary>
    /// Calls run in protected mode with a traceback: BeginPCall, Push the arguments, PCall, read the
    /// results in order with Check*, EndPCall. A Lua error becomes a LuaException.
    /// </summary>
    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> _frames = new Stack<int>();
        int _top;
        int _next;

        public LuaFunction(LuaState state, int reference)
            : base(state, reference)
        {
        }

        public void BeginPCall()
        {
            Lua lua = luaState.lua;
            _frames.Push(_top);
            _frames.Push(_next);
            _top = lua.GetTop();
            luaState.PushTraceback();
            Load(lua);
        }

        public void Push(object o)
        {
            ToLua.Push(luaState.lua, o);
        }

        public void PushObject(object o)
        {
            ToLua.Push(luaState.lua, o);
        }

        public void PCall()
        {
            Lua lua = luaState.lua;
            if (lua.PCall(lua.GetTop() - _top - 2, -1, _top + 1) != LuaStatus.OK)
            {
                string msg = ToLua.ToString(lua, -1);
                EndPCall();
                throw new LuaException(msg);
            }
            _next = _top + 2;
        }

        public void EndPCall()
        {
            luaState.lua.SetTop(_top);
            _next = _frames.Pop();
            _top = _frames.Pop();
        }

        public bool CheckBoolean()
        {
            bool value = LuaDLL.luaL_checkboolean(luaState.lua.Handle, _next);
            _next++;
            return value;
        }

        public double CheckNumber()
        {
            double value = LuaDLL.luaL_checknumber(luaState.lua.Handle, _next);
            _next++;
            return value;
        }

        public LuaTable CheckLuaTable()
        {
            LuaTable value = ToLua.CheckLuaTable(luaState.lua.Handle, _next);
            _next++;
            return value;
        }

        /// <summary>
        /// Calls with the arguments and returns every result.
        /// </summary>
        public object[] Call(params object[] args)
        {
            BeginPCall();
            for (int i = 0; i < args.Length; i++)
            {
                Push(args[i]);
            }
            PCall();
            Lua lua = luaState.lua;
            object[] results = new object[lua.GetTop() - _next + 1];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToLua.ToObject(lua, _next + i);
            }
            EndPCall();
            return results;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(LuaState state, int reference)
            : base(state, reference)
        {
        }

        /// <summary>
        /// this[name] when it is a function (inherited through __index too), else null.
        /// </summary>
        public LuaFunction GetLuaFunction(string name)
        {
            Lua lua = luaState.lua;
            if (luaState.GetField(this, name) == LuaType.Function)
            {
                return new LuaFunction(luaState, lua.Ref(LuaRegistry.Index));
            }
            lua.Pop(1);
            return null;
        }
    }

    /// <summary>
    /// The target of a delegate made from a Lua function; self, when set, goes first to the call.
    /// </summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }
}
