// Stands in for tolua's runtime: the Lua state, class registration and script loading, on KeraLua's Lua 5.4.
using System;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// One Lua 5.4 state. C# callbacks never raise Lua errors themselves: the dispatcher returns a status
    /// first, and a Lua trampoline calls error() once the callback has returned, so no longjmp crosses a
    /// managed frame. Classes are tables holding functions, a ".get"/".set" table of accessors and a
    /// ".base" link; they are the metatables of the userdata that carry C# objects.
    /// </summary>
    public class LuaState : IDisposable
    {
        const string Boot = @"
local rawload = ...
local error, rawget, rawset, setmetatable, type, tostring = error, rawget, rawset, setmetatable, type, tostring
local function pass(ok, ...) if ok then return ... end error((...), 2) end
local function wrap(f) return function(...) return pass(f(...)) end end
local load = wrap(rawload)
local function finish(cls)
  local function index(o, k)
    local c = cls
    repeat
      local v = rawget(c, k)
      if v ~= nil then return v end
      v = rawget(c, '.get')[k]
      if v then return v(o) end
      c = rawget(c, '.base')
    until not c
    if type(o) == 'userdata' then error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2) end
  end
  local function newindex(o, k, v)
    local c = cls
    repeat
      local s = rawget(c, '.set')[k]
      if s then s(o, v) return end
      c = rawget(c, '.base')
    until not c
    if type(o) ~= 'table' then error(""field or property '"" .. tostring(k) .. ""' is read-only or does not exist"", 2) end
    rawset(o, k, v)
  end
  cls.__index, cls.__newindex = index, newindex
  setmetatable(cls, { __index = index, __newindex = newindex })
end
local function find(name)
  local v = _G
  for k in name:gmatch('[^%.]+') do
    if type(v) ~= 'table' then return nil end
    v = v[k]
  end
  return v
end
table.insert(package.searchers, 2, function(name)
  local path = name:gsub('%.', '/') .. '.lua'
  local f, err = load(path)
  if f then return f, path end
  return err
end)
return wrap, finish, find, function(t, k) return t[k] end, debug.traceback
";

        static readonly Dictionary<IntPtr, LuaState> _states = new Dictionary<IntPtr, LuaState>();
        [ThreadStatic] static LuaState _last;

        internal Lua lua;
        internal readonly ObjectTranslator translator = new ObjectTranslator();
        readonly Dictionary<Type, int> _classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> _metaCache = new Dictionary<Type, int>();
        readonly Stack<string> _open = new Stack<string>();
        int _wrapRef, _finishRef, _findRef, _getRef, _tracebackRef, _gcId;
        internal int uboxRef;

        public LuaState()
        {
            lua = new Lua();
            lock (_states)
            {
                _states[lua.Handle] = this;
            }
            lua.NewTable();
            lua.NewTable();
            lua.PushString("v");
            lua.SetField(-2, "__mode");
            lua.SetMetaTable(-2);
            uboxRef = lua.Ref(LuaRegistry.Index);
            _gcId = Dispatcher.Add(Collect);

            if (lua.LoadString(Boot, "=tolua") != LuaStatus.OK)
            {
                throw new LuaException(ToLua.ToString(lua, -1));
            }
            Dispatcher.Push(lua, Dispatcher.Add(LoadChunk));
            Check(lua.PCall(1, 5, 0));
            _tracebackRef = lua.Ref(LuaRegistry.Index);
            _getRef = lua.Ref(LuaRegistry.Index);
            _findRef = lua.Ref(LuaRegistry.Index);
            _finishRef = lua.Ref(LuaRegistry.Index);
            _wrapRef = lua.Ref(LuaRegistry.Index);
            // Objects of types with no class of their own use System.Object's class table.
            ClassRef(typeof(object));
        }

        /// <summary>
        /// The state whose main thread or coroutine L is.
        /// </summary>
        internal static LuaState Get(IntPtr L)
        {
            LuaState last = _last;
            if (last != null && last.lua != null && last.lua.Handle == L)
            {
                return last;
            }

            LuaState state;
            lock (_states)
            {
                if (!_states.TryGetValue(L, out state) && !_states.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out state))
                {
                    throw new LuaException("no LuaState owns this lua_State");
                }
            }
            _last = state;
            return state;
        }

        /// <summary>
        /// Runs a library opener (a C# function or a native luaopen_* reached through LuaDLL) in
        /// protected mode.
        /// </summary>
        public void OpenLibs(LuaCSFunction open)
        {
            int top = lua.GetTop();
            PushFunction(open);
            Call(0, top);
            lua.SetTop(top);
        }

        public void LuaSetTop(int newTop)
        {
            lua.SetTop(newTop);
        }

        /// <summary>
        /// Called once the binder has run: every Begin* must have met its End*.
        /// </summary>
        public void Start()
        {
            if (_open.Count > 0)
            {
                throw new LuaException("registration of " + _open.Peek() + " was not ended");
            }
        }

        public void Dispose()
        {
            if (lua == null)
            {
                return;
            }
            IntPtr handle = lua.Handle;
            lua.Close();
            lock (_states)
            {
                _states.Remove(handle);
            }
            _last = null;
            lua = null;
            translator.Clear();
        }

        public object[] DoFile(string fileName)
        {
            byte[] buffer = LuaResLoader.Get().ReadFile(fileName);
            if (buffer == null)
            {
                throw new LuaException("cannot open " + fileName);
            }
            return DoBuffer(buffer, "@" + fileName);
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.cs")
        {
            return DoBuffer(Encoding.UTF8.GetBytes(chunk), "=" + chunkName);
        }

        public void LuaDoString(string chunk, string chunkName = "LuaState.cs")
        {
            DoString(chunk, chunkName);
        }

        object[] DoBuffer(byte[] buffer, string chunkName)
        {
            int top = lua.GetTop();
            PushRef(_tracebackRef);
            if (lua.LoadBuffer(buffer, chunkName) != LuaStatus.OK)
            {
                string msg = ToLua.ToString(lua, -1);
                lua.SetTop(top);
                throw new LuaException(msg);
            }
            Check(lua.PCall(0, -1, top + 1), top);
            object[] results = new object[lua.GetTop() - top - 1];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToLua.ToObject(lua, top + 2 + i);
            }
            lua.SetTop(top);
            return results;
        }

        /// <summary>
        /// Looks a dotted global name up (a.b.c); null when it is not a function.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            return Find(name, LuaType.Function) ? new LuaFunction(this, lua.Ref(LuaRegistry.Index)) : null;
        }

        public LuaTable GetTable(string name)
        {
            return Find(name, LuaType.Table) ? new LuaTable(this, lua.Ref(LuaRegistry.Index)) : null;
        }

        bool Find(string name, LuaType type)
        {
            int top = lua.GetTop();
            PushRef(_findRef);
            ToLua.PushString(lua, name);
            Call(1, top);
            if (lua.Type(-1) == type)
            {
                return true;
            }
            lua.SetTop(top);
            return false;
        }

        /// <summary>
        /// Pushes t[key], metamethods included, without raising an error past C#.
        /// </summary>
        internal LuaType GetField(LuaBaseRef table, string key)
        {
            int top = lua.GetTop();
            PushRef(_getRef);
            table.Load(lua);
            ToLua.PushString(lua, key);
            Call(2, top);
            return lua.Type(-1);
        }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            return lua.GarbageCollector((LuaGC)what, data);
        }

        public void AddSearchPath(string fullPath)
        {
            LuaResLoader.Get().AddSearchPath(fullPath);
        }

        /// <summary>
        /// The reference is released at once: a function still running keeps its own stack slot.
        /// </summary>
        public void DelayDispose(LuaBaseRef br)
        {
            if (br != null)
            {
                br.Dispose();
            }
        }

        public void BeginPreLoad()
        {
            lua.GetSubTable((int)LuaRegistry.Index, "_PRELOAD");
            _open.Push("preload");
        }

        public void EndPreLoad()
        {
            End();
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            int cls = ClassRef(t);
            lua.RawGetInteger(LuaRegistry.Index, cls);
            if (baseType != null)
            {
                lua.PushString(".base");
                lua.RawGetInteger(LuaRegistry.Index, ClassRef(baseType));
                lua.RawSet(-3);
            }
            Publish(t, name);
        }

        public void EndClass()
        {
            End();
        }

        public void BeginEnum(Type t)
        {
            lua.RawGetInteger(LuaRegistry.Index, ClassRef(t));
            Publish(t, null);
        }

        public void EndEnum()
        {
            End();
        }

        public void BeginStaticLibs(string name)
        {
            NewClass(name);
            SetField((long)LuaRegistryIndex.Globals, name);
            _open.Push(name);
        }

        public void EndStaticLibs()
        {
            End();
        }

        /// <summary>
        /// Adds a function to the table being registered (a class, an enum, a static library or
        /// package.preload).
        /// </summary>
        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.PushString(name);
            PushFunction(func);
            lua.RawSet(-3);
        }

        /// <summary>
        /// Adds a field: reads call get(obj), writes call set(obj, value); a null set leaves it read-only.
        /// </summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            SetAccessor(".get", name, get);
            SetAccessor(".set", name, set);
        }

        void SetAccessor(string table, string name, LuaCSFunction func)
        {
            if (func == null)
            {
                return;
            }
            lua.PushString(table);
            lua.RawGet(-2);
            lua.PushString(name);
            PushFunction(func);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        void End()
        {
            _open.Pop();
            lua.Pop(1);
        }

        /// <summary>
        /// Names the class table on the stack: a nested type goes into its declaring type's table,
        /// any other type into the globals.
        /// </summary>
        void Publish(Type t, string name)
        {
            name = name ?? t.Name;
            _open.Push(name);
            SetField(t.IsNested ? ClassRef(t.DeclaringType) : (long)LuaRegistryIndex.Globals, name);
        }

        /// <summary>
        /// Sets field name of the table at registry[table] to the value on the stack's top, which stays there.
        /// </summary>
        void SetField(long table, string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, table);
            lua.PushString(name);
            lua.PushCopy(-3);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        /// <summary>
        /// The registry reference of t's class table, made (empty) the first time, so a base type
        /// may be named before its own wrap registers it.
        /// </summary>
        internal int ClassRef(Type t)
        {
            int reference;
            if (!_classes.TryGetValue(t, out reference))
            {
                NewClass(LuaMisc.GetTypeName(t));
                reference = lua.Ref(LuaRegistry.Index);
                _classes[t] = reference;
                _metaCache.Clear();
            }
            return reference;
        }

        /// <summary>
        /// Pushes a new class table: accessor tables, __gc, default __tostring and __eq, and the
        /// Lua-side __index / __newindex.
        /// </summary>
        void NewClass(string name)
        {
            int top = lua.GetTop();
            lua.NewTable();
            lua.NewTable();
            lua.SetField(-2, ".get");
            lua.NewTable();
            lua.SetField(-2, ".set");
            lua.PushString(name);
            lua.SetField(-2, ".name");
            Dispatcher.Push(lua, _gcId);
            lua.SetField(-2, "__gc");
            lua.PushString("__tostring");
            PushFunction(ToLua.op_ToString);
            lua.RawSet(-3);
            lua.PushString("__eq");
            PushFunction(Equal);
            lua.RawSet(-3);
            PushRef(_finishRef);
            lua.PushCopy(-2);
            Call(1, top);
            lua.Pop(1);
        }

        /// <summary>
        /// The class table that objects of type t get: t's own, else the nearest registered base's.
        /// </summary>
        internal int MetaRef(Type t)
        {
            int reference;
            if (!_metaCache.TryGetValue(t, out reference))
            {
                Type c = t;
                while (!_classes.TryGetValue(c, out reference))
                {
                    c = c.BaseType ?? typeof(object);
                }
                _metaCache[t] = reference;
            }
            return reference;
        }

        internal void PushRef(int reference)
        {
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        /// <summary>
        /// Pushes a C# function as Lua sees it: the native closure inside the error trampoline.
        /// </summary>
        internal void PushFunction(LuaCSFunction func)
        {
            int top = lua.GetTop();
            PushRef(_wrapRef);
            Dispatcher.Push(lua, Dispatcher.Add(func));
            Call(1, top);
        }

        /// <summary>
        /// Calls the function below nargs arguments with one result; on error restores the stack to
        /// top and throws.
        /// </summary>
        void Call(int nargs, int top)
        {
            Check(lua.PCall(nargs, 1, 0), top);
        }

        void Check(LuaStatus status, int top = -1)
        {
            if (status != LuaStatus.OK)
            {
                string msg = ToLua.ToString(lua, -1);
                lua.SetTop(top < 0 ? 0 : top);
                throw new LuaException(msg);
            }
        }

        internal void PushTraceback()
        {
            PushRef(_tracebackRef);
        }

        /// <summary>
        /// require's searcher: the chunk of a file the loader finds, or nil and a message.
        /// </summary>
        static int LoadChunk(IntPtr L)
        {
            Lua lua = Lua.FromIntPtr(L);
            string path = ToLua.ToString(lua, 1);
            byte[] buffer = LuaResLoader.Get().ReadFile(path);
            if (buffer == null)
            {
                lua.PushNil();
                lua.PushString("\n\tno file '" + path + "' in the Lua folder or bundles");
                return 2;
            }
            if (lua.LoadBuffer(buffer, "@" + path) != LuaStatus.OK)
            {
                lua.PushNil();
                lua.Insert(-2);
                return 2;
            }
            return 1;
        }

        static int Collect(IntPtr L)
        {
            int index = ObjectTranslator.Index(Lua.FromIntPtr(L), 1);
            if (index >= 0)
            {
                Get(L).translator.Remove(index);
            }
            return 0;
        }

        static int Equal(IntPtr L)
        {
            LuaDLL.lua_pushboolean(L, Equals(ToLua.ToObject(L, 1), ToLua.ToObject(L, 2)));
            return 1;
        }
    }
}
