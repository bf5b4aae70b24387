// Stands in for tolua's runtime: the lua_*, luaL_*, tolua_* and luaopen_* calls the wraps make, on KeraLua's Lua 5.4.
using System;
using System.IO;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// The check functions throw a LuaException instead of raising a Lua error, and luaL_throw /
    /// toluaL_exception record the error for the dispatcher, so nothing longjmps over a C# frame.
    /// </summary>
    public static class LuaDLL
    {
        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            Dispatcher.error = msg ?? e.Message;
            return 0;
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            Dispatcher.error = message;
            return 0;
        }

        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)Lua.FromIntPtr(L).Type(index);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            Lua.FromIntPtr(L).PushNumber(n);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            ToLua.Push(L, str);
        }

        public static double lua_tonumber(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToNumber(index);
        }

        public static bool lua_toboolean(IntPtr L, int index)
        {
            return Lua.FromIntPtr(L).ToBoolean(index);
        }

        public static double luaL_checknumber(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            double? d = lua.ToNumberX(index);
            if (d == null)
            {
                throw ToLua.ArgError(lua, index, "number");
            }
            return d.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Type(index) != LuaType.Boolean)
            {
                throw ToLua.ArgError(lua, index, "boolean");
            }
            return lua.ToBoolean(index);
        }

        /// <summary>
        /// Lua 5.4 integers are 64-bit, so int64 values travel as plain integers.
        /// </summary>
        public static long tolua_toint64(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            return lua.ToIntegerX(index) ?? (long)lua.ToNumber(index);
        }

        public static long tolua_checkint64(IntPtr L, int index)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (!lua.IsNumber(index))
            {
                throw ToLua.ArgError(lua, index, "int64");
            }
            return tolua_toint64(L, index);
        }

        public static void tolua_pushint64(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        /// <summary>
        /// LPeg from Debian's lua-lpeg (built for Lua 5.4), opened into this state: global and package.loaded "lpeg".
        /// </summary>
        public static int luaopen_lpeg(IntPtr L)
        {
            return OpenNative(L, "lpeg.so", "luaopen_lpeg", "lpeg");
        }

        /// <summary>
        /// LuaSocket's C parts from Debian's lua-socket, for require "socket.core" / "mime.core".
        /// </summary>
        public static int luaopen_socket_core(IntPtr L)
        {
            return OpenNative(L, "socket/core.so", "luaopen_socket_core", null);
        }

        public static int luaopen_mime_core(IntPtr L)
        {
            return OpenNative(L, "mime/core.so", "luaopen_mime_core", null);
        }

        /// <summary>
        /// The struct library (pack, unpack, size) over Lua 5.4's string.pack, whose formats are
        /// struct's but for 'z' in place of 's' (a zero-terminated string).
        /// </summary>
        public static int luaopen_struct(IntPtr L)
        {
            const string chunk = @"
local pack, unpack, packsize = string.pack, string.unpack, string.packsize
local function f(fmt) return (fmt:gsub('s', 'z')) end
return {
  pack = function(fmt, ...) return pack(f(fmt), ...) end,
  unpack = function(fmt, s, i) return unpack(f(fmt), s, i) end,
  size = function(fmt) return packsize(f(fmt)) end,
}";
            Lua lua = Lua.FromIntPtr(L);
            if (lua.LoadString(chunk, "=struct") != LuaStatus.OK || lua.PCall(0, 1, 0) != LuaStatus.OK)
            {
                throw new LuaException(ToLua.ToString(lua, -1));
            }
            return Publish(lua, "struct");
        }

        const int RTLD_NOW = 2, RTLD_NOLOAD = 4, RTLD_GLOBAL = 0x100;

        [DllImport("libc", EntryPoint = "dlopen")]
        static extern IntPtr dlopen(string file, int mode);

        /// <summary>
        /// Loads a Lua C module through package.loadlib and calls its luaopen_* in protected mode.
        /// Debian's modules do not link liblua: they take the lua_* symbols of the runtime already in
        /// the process, so KeraLua's liblua54 is first made global and stays the only Lua runtime.
        /// </summary>
        static int OpenNative(IntPtr L, string file, string symbol, string name)
        {
            string path = FindModule(file);
            if (path == null)
            {
                throw new LuaException(string.Format("{0}: no Lua 5.4 build of {1} found (Debian package {2})", symbol, file, name == "lpeg" ? "lua-lpeg" : "lua-socket"));
            }
            dlopen("liblua54.so", RTLD_NOW | RTLD_NOLOAD | RTLD_GLOBAL);

            const string chunk = "local f = assert(package.loadlib(...)) return f()";
            Lua lua = Lua.FromIntPtr(L);
            lua.LoadString(chunk, "=" + symbol);
            lua.PushString(path);
            lua.PushString(symbol);
            if (lua.PCall(2, 1, 0) != LuaStatus.OK)
            {
                throw new LuaException(ToLua.ToString(lua, -1));
            }
            return name == null ? 1 : Publish(lua, name);
        }

        static string FindModule(string file)
        {
            string arch = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "aarch64" : "x86_64";
            string[] dirs = { "/usr/lib/" + arch + "-linux-gnu/lua/5.4/", "/usr/local/lib/lua/5.4/", "/usr/lib/lua/5.4/" };
            foreach (string dir in dirs)
            {
                if (File.Exists(dir + file))
                {
                    return dir + file;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the module on the stack the global name and package.loaded[name].
        /// </summary>
        static int Publish(Lua lua, string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, (long)LuaRegistryIndex.Globals);
            lua.PushString(name);
            lua.PushCopy(-3);
            lua.RawSet(-3);
            lua.Pop(1);
            lua.GetSubTable((int)LuaRegistry.Index, "_LOADED");
            lua.PushString(name);
            lua.PushCopy(-3);
            lua.RawSet(-3);
            lua.Pop(1);
            return 1;
        }
    }
}
