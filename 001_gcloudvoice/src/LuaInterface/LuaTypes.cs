/*
 * Lua C API constants and callback signatures for the interop layer: garbage collector commands,
 * thread status codes, value type tags, an event add or remove operation and option flags.
 */
namespace LuaInterface
{
    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    /// <summary>
    /// Matches lua_CFunction: it gets the raw lua_State pointer and returns how many results it
    /// pushed.
    /// </summary>
    public delegate int LuaCSFunction(System.IntPtr luaState);

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    public delegate void LuaHook(System.IntPtr L, ref Lua_Debug ar);

    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5,
    }

    public enum LuaTypes
    {
        /// <summary>
        /// -1 is the tag lua_type gives for an invalid stack index, kept apart from nil at 0.
        /// </summary>
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public enum LuaValueType
    {
        None = 0,
    }

    public static class ToLuaFlags
    {
        /// <summary>
        /// These are distinct powers of two, so both flags can be combined with bitwise OR.
        /// </summary>
        public const int INDEX_ERROR = 1;
        public const int USE_INT64 = 2;
    }
}
