// Stands in for tolua's runtime: its settings, exception, attributes and small helper types.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static class LuaConst
    {
        /// <summary>
        /// The game's Lua scripts: Game/Data/Lua.
        /// </summary>
        public static string luaDir { get { return Application.dataPath + "/Lua"; } }

        /// <summary>
        /// Where LuaResLoader.AddBundle looks for the Lua asset bundles.
        /// </summary>
        public static string luaResDir { get { return Application.streamingAssetsPath + "/Lua"; } }

        /// <summary>
        /// ZeroBrane Studio's mobdebug folder, for LuaManager.OpenZbsDebugger.
        /// </summary>
        public static string zbsDir = "ZeroBraneStudio/lualibs/mobdebug";

        public static bool openLuaSocket = false;
        public static bool openZbsDebugger = false;
    }

    public class LuaException : Exception
    {
        public LuaException(string message)
            : base(message)
        {
        }
    }

    public static class LuaMisc
    {
        /// <summary>
        /// A C#-style name: Outer.Inner, Name&lt;Arg,...&gt;, Element[].
        /// </summary>
        public static string GetTypeName(Type t)
        {
            if (t.IsArray)
            {
                return GetTypeName(t.GetElementType()) + "[]";
            }
            string name = t.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0)
            {
                name = name.Substring(0, tick) + "<" + string.Join(",", Array.ConvertAll(t.GetGenericArguments(), GetTypeName)) + ">";
            }
            return t.IsNested ? GetTypeName(t.DeclaringType) + "." + name : name;
        }
    }

    /// <summary>
    /// Marks a C# callback that native Lua calls (needed by Mono's AOT; informative here).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    /// <summary>
    /// Keeps a member out of generated bindings.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NoToLuaAttribute : Attribute
    {
    }

    /// <summary>
    /// Stands for an out parameter in an overload check; Lua passes nil there.
    /// </summary>
    public class LuaOut<T>
    {
    }

    /// <summary>
    /// Named by LuaTypes.cs's LuaHook; no hook is installed.
    /// </summary>
    public struct Lua_Debug
    {
    }
}
