// Stands in for tolua's runtime: moving values between the Lua stack and C#, and argument checks.
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// The Check* members throw a LuaException on a wrong argument; the wraps turn it into a Lua error
    /// through toluaL_exception.
    /// </summary>
    public static class ToLua
    {
        /// <summary>
        /// nil, boolean, number (a double), string, LuaTable, LuaFunction or the C# object of a userdata.
        /// </summary>
        public static object ToObject(IntPtr L, int stackPos)
        {
            return ToObject(Lua.FromIntPtr(L), stackPos);
        }

        internal static object ToObject(Lua lua, int stackPos)
        {
            LuaType type = lua.Type(stackPos);
            switch (type)
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(stackPos);
                case LuaType.Number:
                    return lua.ToNumber(stackPos);
                case LuaType.String:
                    return ToString(lua, stackPos);
                case LuaType.Table:
                case LuaType.Function:
                    LuaState state = LuaState.Get(lua.Handle);
                    lua.PushCopy(stackPos);
                    int reference = lua.Ref(LuaRegistry.Index);
                    return type == LuaType.Table ? new LuaTable(state, reference) : new LuaFunction(state, reference);
                case LuaType.UserData:
                    int index = ObjectTranslator.Index(lua, stackPos);
                    return index < 0 ? null : LuaState.Get(lua.Handle).translator.Get(index);
                default:
                    return null;
            }
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            Lua lua = Lua.FromIntPtr(L);
            LuaType luaType = lua.Type(stackPos);
            if (luaType == LuaType.Nil && !type.IsValueType)
            {
                return null;
            }
            if (luaType == LuaType.Number && type.IsEnum)
            {
                return Enum.ToObject(type, lua.ToInteger(stackPos));
            }
            object o = ToObject(lua, stackPos);
            if (o != null && type.IsInstanceOfType(o))
            {
                return o;
            }
            throw ArgError(lua, stackPos, LuaMisc.GetTypeName(type));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        /// <summary>
        /// Pushes any value: nil, boolean, integer, number, string, a LuaTable / LuaFunction, or a
        /// userdata with the class table of the object's type (or of its nearest registered base).
        /// </summary>
        public static void Push(IntPtr L, object o)
        {
            Push(Lua.FromIntPtr(L), o);
        }

        internal static void Push(Lua lua, object o)
        {
            if (o == null)
            {
                lua.PushNil();
                return;
            }
            // An enum's type code is its underlying type's: enums go out as userdata instead.
            switch (o is Enum ? TypeCode.Object : Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Boolean:
                    lua.PushBoolean((bool)o);
                    return;
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    lua.PushInteger(Convert.ToInt64(o));
                    return;
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    lua.PushNumber(Convert.ToDouble(o));
                    return;
                case TypeCode.String:
                    PushString(lua, (string)o);
                    return;
            }
            LuaBaseRef reference = o as LuaBaseRef;
            if (reference != null)
            {
                reference.Load(lua);
                return;
            }
            LuaState state = LuaState.Get(lua.Handle);
            state.translator.Push(state, lua, o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        /// <summary>
        /// A struct goes out as a new userdata holding its own boxed copy.
        /// </summary>
        public static void PushValue(IntPtr L, object v)
        {
            Push(L, v);
        }

        /// <summary>
        /// Stores a struct changed by a wrapped call back into the userdata it came from.
        /// </summary>
        public static void SetBack(IntPtr L, int stackPos, object o)
        {
            Lua lua = Lua.FromIntPtr(L);
            int index = ObjectTranslator.Index(lua, stackPos);
            if (index >= 0)
            {
                LuaState.Get(L).translator.Replace(index, o);
            }
        }

        /// <summary>
        /// __tostring of every class: the C# object's ToString.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Push(L, o == null ? "null" : o.ToString());
            return 1;
        }

        public static string ToString(IntPtr L, int stackPos)
        {
            return ToString(Lua.FromIntPtr(L), stackPos);
        }

        internal static string ToString(Lua lua, int stackPos)
        {
            byte[] bytes = lua.IsStringOrNumber(stackPos) ? lua.ToBuffer(stackPos, false) : null;
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        internal static void PushString(Lua lua, string s)
        {
            lua.PushBuffer(Encoding.UTF8.GetBytes(s));
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(stackPos) || lua.IsStringOrNumber(stackPos))
            {
                return ToString(lua, stackPos);
            }
            throw ArgError(lua, stackPos, "string");
        }

        /// <summary>
        /// A Lua string's raw bytes (nil gives null).
        /// </summary>
        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.IsNil(stackPos))
            {
                return null;
            }
            if (lua.Type(stackPos) == LuaType.String)
            {
                return lua.ToBuffer(stackPos, false);
            }
            throw ArgError(lua, stackPos, "string");
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            return ToObject(L, stackPos) as LuaFunction;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            return (LuaFunction)CheckRef(L, stackPos, LuaType.Function);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            return (LuaTable)CheckRef(L, stackPos, LuaType.Table);
        }

        static object CheckRef(IntPtr L, int stackPos, LuaType type)
        {
            Lua lua = Lua.FromIntPtr(L);
            LuaType actual = lua.Type(stackPos);
            if (actual == type || actual == LuaType.Nil)
            {
                return ToObject(lua, stackPos);
            }
            throw ArgError(lua, stackPos, type == LuaType.Table ? "table" : "function");
        }

        internal static LuaException ArgError(Lua lua, int stackPos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, lua.TypeName(lua.Type(stackPos))));
        }
    }

    public static class TypeChecker
    {
        /// <summary>
        /// True when the arguments from begin on can be read as these types, which picks an overload.
        /// </summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            Lua lua = Lua.FromIntPtr(L);
            for (int i = 0; i < types.Length; i++)
            {
                if (!CheckType(lua, begin + i, types[i]))
                {
                    return false;
                }
            }
            return true;
        }

        static bool CheckType(Lua lua, int stackPos, Type t)
        {
            switch (lua.Type(stackPos))
            {
                case LuaType.Nil:
                    return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaType.Number:
                    // An enum value is userdata, so a number picks the int overload beside an enum one.
                    return (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr)) || t == typeof(object);
                case LuaType.String:
                    return t == typeof(string) || t == typeof(byte[]) || t == typeof(object);
                case LuaType.Boolean:
                    return t == typeof(bool) || t == typeof(object);
                case LuaType.Table:
                    return t == typeof(LuaTable) || t == typeof(object);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) || t == typeof(object);
                case LuaType.UserData:
                    object o = ToLua.ToObject(lua, stackPos);
                    return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
                default:
                    return false;
            }
        }
    }
}
