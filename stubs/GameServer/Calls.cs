// Stands in for the game's servers: a client's call read for the server's log, on one line (entity, method, arguments).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

/// <summary>
/// A call is [u16 method][u64 entity ID][arguments] (ViRPCInvoker, after the licence byte). The method's name comes
/// from the entity's method list (AccountCenterMethod, PlayerCenterMethod, CellPlayerCellMethod: METHOD_&lt;id&gt;_&lt;name&gt;),
/// its arguments are read with the parameter types of the game's invoker method of that name (AccountCenterInvoker ...)
/// through ViSerializer, on a copy of the stream: the caller reads the arguments again itself.
/// </summary>
public static class Calls
{
    public static string Name(Type methods, ushort id)
    {
        string head = "METHOD_" + id + "_";
        string name = Enum.GetNames(methods).FirstOrDefault(n => n.StartsWith(head));
        return name == null ? "#" + id : name.Substring(head.Length);
    }

    /// <summary>"UseItem(501, 1)": the arguments as one of the invoker's overloads of that name reads them all, or their
    /// bytes in hex.</summary>
    public static string Print(Type methods, Type invoker, ushort id, ViIStream IS)
    {
        string name = Name(methods, id);
        foreach (MethodInfo method in invoker.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == name))
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (parameters.Any(p => typeof(Delegate).IsAssignableFrom(p.ParameterType)))
            {
                continue;
            }
            ViIStream copy = new ViIStream();
            copy.Init(IS.Buffer, IS.Current, IS.RemainLength);
            List<string> values = new List<string>();
            try
            {
                foreach (ParameterInfo parameter in parameters.Skip(1))
                {
                    values.Add(Format(Read(parameter.ParameterType, copy)));
                }
            }
            catch (Exception)
            {
                continue;
            }
            if (!copy.Error && copy.RemainLength == 0)
            {
                return name + "(" + string.Join(", ", values) + ")";
            }
        }
        return name + "(" + Hex(IS) + ")";
    }

    /// <summary>The unread bytes of IS.</summary>
    public static string Hex(ViIStream IS)
    {
        return IS.RemainLength == 0 ? string.Empty : BitConverter.ToString(IS.Buffer, IS.Current, IS.RemainLength);
    }

    // ViSerializer<T>.Read(IS, out T); a list or dictionary through its element type's serializer.
    static object Read(Type type, ViIStream IS)
    {
        MethodInfo read;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            read = Serializer(type.GetGenericArguments()[0]).GetMethod("Read", new[] { typeof(ViIStream), type.MakeByRefType() });
        }
        else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
        {
            Type[] pair = type.GetGenericArguments();
            read = Serializer(pair[1]).GetMethods().First(m => m.Name == "Read" && m.IsGenericMethodDefinition && m.GetParameters()[0].ParameterType == typeof(ViIStream)).MakeGenericMethod(pair[0]);
        }
        else
        {
            read = Serializer(type).GetMethod("Read", new[] { typeof(ViIStream), type.MakeByRefType() });
        }
        object[] arguments = { IS, null };
        read.Invoke(null, arguments);
        return arguments[1];
    }

    static Type Serializer(Type type)
    {
        return typeof(ViSerializer<>).MakeGenericType(type);
    }

    static string Format(object value)
    {
        if (value == null)
        {
            return "null";
        }
        if (value is string)
        {
            return "\"" + value + "\"";
        }
        if (value is IDictionary)
        {
            return "{" + string.Join(", ", ((IDictionary)value).Cast<DictionaryEntry>().Select(e => Format(e.Key) + ": " + Format(e.Value))) + "}";
        }
        if (value is IList)
        {
            return "[" + string.Join(", ", ((IList)value).Cast<object>().Select(Format)) + "]";
        }
        Type type = value.GetType();
        if (type.IsPrimitive || type.IsEnum)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        return "{" + string.Join(", ", type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Format(f.GetValue(value)))) + "}";
    }
}
