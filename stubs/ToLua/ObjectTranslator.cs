// Stands in for tolua's runtime: the native entry of C# callbacks and the userdata that carry C# objects.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Every C# function Lua can call goes through one native-callable delegate, kept alive here for
    /// the life of the process, with the function's number as its upvalue. A callback that records an
    /// error (luaL_throw, toluaL_exception or an exception it lets through) makes Dispatch return
    /// false and the message; otherwise true and the callback's results. The Lua trampoline raises the
    /// error after this has returned.
    /// </summary>
    static class Dispatcher
    {
        static readonly List<LuaCSFunction> _funcs = new List<LuaCSFunction>();
        static readonly Dictionary<LuaCSFunction, int> _ids = new Dictionary<LuaCSFunction, int>();
        static readonly KeraLua.LuaFunction _native = Dispatch;
        [ThreadStatic] internal static string error;

        internal static int Add(LuaCSFunction func)
        {
            lock (_funcs)
            {
                int id;
                if (!_ids.TryGetValue(func, out id))
                {
                    id = _funcs.Count;
                    _funcs.Add(func);
                    _ids[func] = id;
                }
                return id;
            }
        }

        internal static void Push(Lua lua, int id)
        {
            lua.PushInteger(id);
            lua.PushCClosure(_native, 1);
        }

        static int Dispatch(IntPtr L)
        {
            Lua lua = Lua.FromIntPtr(L);
            LuaCSFunction func;
            lock (_funcs)
            {
                func = _funcs[(int)lua.ToInteger((int)LuaRegistry.Index - 1)];
            }
            error = null;
            int n;
            try
            {
                n = func(L);
            }
            catch (Exception e)
            {
                n = 0;
                error = e.Message;
            }
            if (error != null)
            {
                string msg = error;
                error = null;
                lua.SetTop(0);
                lua.PushBoolean(false);
                ToLua.PushString(lua, msg);
                return 2;
            }
            lua.PushBoolean(true);
            lua.Rotate(-(n + 1), 1);
            return n + 1;
        }
    }

    /// <summary>
    /// The objects Lua holds. A userdata stores its object's slot and a marker; reference objects and
    /// enum values keep one userdata while it lives (found again through a weak table), so the same
    /// object compares equal in Lua. __gc frees the slot.
    /// </summary>
    sealed class ObjectTranslator
    {
        const int Marker = 0x546F4C75;
        readonly List<object> _objects = new List<object>();
        readonly Stack<int> _free = new Stack<int>();
        readonly Dictionary<object, int> _cached = new Dictionary<object, int>(new IdentityComparer());

        internal void Push(LuaState state, Lua lua, object o)
        {
            bool cache = !o.GetType().IsValueType || o is Enum;
            int index;
            if (cache && _cached.TryGetValue(o, out index))
            {
                lua.RawGetInteger(LuaRegistry.Index, state.uboxRef);
                if (lua.RawGetInteger(-1, index) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                lua.Pop(2);
            }

            if (_free.Count > 0)
            {
                index = _free.Pop();
                _objects[index] = o;
            }
            else
            {
                index = _objects.Count;
                _objects.Add(o);
            }
            IntPtr block = lua.NewUserData(8);
            Marshal.WriteInt32(block, index);
            Marshal.WriteInt32(block, 4, Marker);
            lua.RawGetInteger(LuaRegistry.Index, state.MetaRef(o.GetType()));
            lua.SetMetaTable(-2);
            if (cache)
            {
                _cached[o] = index;
                lua.RawGetInteger(LuaRegistry.Index, state.uboxRef);
                lua.PushCopy(-2);
                lua.RawSetInteger(-2, index);
                lua.Pop(1);
            }
        }

        /// <summary>
        /// The slot of the userdata at i, or -1 when the value is not one of ours.
        /// </summary>
        internal static int Index(Lua lua, int i)
        {
            if (lua.Type(i) != LuaType.UserData || lua.RawLen(i) != 8)
            {
                return -1;
            }
            IntPtr block = lua.ToUserData(i);
            return Marshal.ReadInt32(block, 4) == Marker ? Marshal.ReadInt32(block) : -1;
        }

        internal object Get(int index)
        {
            return _objects[index];
        }

        internal void Replace(int index, object o)
        {
            _objects[index] = o;
        }

        internal void Remove(int index)
        {
            object o = _objects[index];
            int cached;
            // A newer userdata may already stand for o when this one was collected late.
            if (o != null && _cached.TryGetValue(o, out cached) && cached == index)
            {
                _cached.Remove(o);
            }
            _objects[index] = null;
            _free.Push(index);
        }

        internal void Clear()
        {
            _objects.Clear();
            _free.Clear();
            _cached.Clear();
        }

        sealed class IdentityComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
