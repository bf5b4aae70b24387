/*
 * Turns JSON row files into binary table files. For each table name from the third argument on,
 * Main finds the type of that name in ViSealedData's assembly. It fills a fresh instance per JSON
 * row through Read and serializes it with Write into one ViOStream after the row count. A missing
 * JSON file gives a table of zero rows. Read and WriteValue branch on the same kinds of type, so a
 * kind added to one needs the other too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

// Reads each table's rows from <rows folder>/<Table>.json (an array of rows, fields by name; a field left out keeps
// the row class's default, an enum field takes its name, // starts a comment) into the game's row class of that name, and writes the table in its on-disk form (002_part/src/ViSealedData.cs) to <out folder>/<Table>.
// Usage: TableWriter <rows folder> <out folder> <Table>...
static class Program
{
    static int Main(string[] args)
    {
        // The output folder is created if needed. args[0] and args[1] must be given, or the
        // indexing throws.
        Directory.CreateDirectory(args[1]);
        for (int i = 2; i < args.Length; ++i)
        {
            // Because throwOnError is true, an unknown type name ends the run with an exception;
            // the name is looked up as a full type name.
            Type type = typeof(ViSealedData).Assembly.GetType(args[i], true);
            string file = Path.Combine(args[0], args[i] + ".json");
            ViOStream os = new ViOStream();
            if (File.Exists(file))
            {
                JsonElement rows = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }).RootElement;
                // The row count is written before the rows.
                os.Append(rows.GetArrayLength());
                foreach (JsonElement row in rows.EnumerateArray())
                {
                    // Each row starts from a new instance, so fields the JSON leaves out keep the
                    // class's initial values.
                    Write(Read(type, row, Activator.CreateInstance(type), args[i]), os);
                }
            }
            else
            {
                os.Append(0);
            }
            using (FileStream f = File.Create(Path.Combine(args[1], args[i])))
            {
                // Only the first os.Length bytes of the Cache buffer go to the file.
                f.Write(os.Cache, 0, os.Length);
            }
        }
        return 0;
    }

    // The value of a field of the given type from its JSON, filling current (the row class's default) where it has one.
    static object Read(Type type, JsonElement json, object current, string where)
    {
        if (type == typeof(string)) return json.GetString();
        if (type == typeof(bool)) return json.GetBoolean();
        // Numbers pass through decimal, so an integer or fractional JSON value can convert to any
        // numeric primitive; a value out of range throws, for example 300 into a byte.
        if (type.IsPrimitive) return Convert.ChangeType(json.GetDecimal(), type, CultureInfo.InvariantCulture);
        // An enum value is given either as its member name in a string or as its number.
        if (type.IsEnum) return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt32());
        if (IsKey(type))
        {
            Type arg = type.GetGenericArguments()[0];
            object key = Activator.CreateInstance(type);
            // The key's int Value comes from a number, or from a name parsed against the generic
            // argument's enum; for example, a name for member 3 stores 3.
            type.GetField("Value").SetValue(key, json.ValueKind == JsonValueKind.String ? Convert.ToInt32(Enum.Parse(arg, json.GetString())) : json.GetInt32());
            return key;
        }
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ViStaticArray<>))
        {
            // A ViStaticArray is filled in place in the default instance's array. More JSON
            // elements than the array's length make SetValue throw, and fewer leave the rest of
            // the array unchanged.
            Array array = (Array)type.GetProperty("Array").GetValue(current);
            int i = 0;
            foreach (JsonElement e in json.EnumerateArray())
            {
                array.SetValue(Read(type.GetGenericArguments()[0], e, array.GetValue(i), where + "[" + i + "]"), i);
                ++i;
            }
            return current;
        }
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            IList list = (IList)Activator.CreateInstance(type);
            Type element = type.GetGenericArguments()[0];
            foreach (JsonElement e in json.EnumerateArray())
            {
                // A value-type element starts from a default instance; a reference element starts
                // from null, and the object branch below then creates it.
                list.Add(Read(element, e, element.IsValueType ? Activator.CreateInstance(element) : null, where + "[" + list.Count + "]"));
            }
            return list;
        }
        // Any other type is read as an object whose JSON properties name public fields that are
        // not readonly.
        object obj = current ?? Activator.CreateInstance(type);
        foreach (JsonProperty p in json.EnumerateObject())
        {
            FieldInfo f = type.GetField(p.Name, BindingFlags.Public | BindingFlags.Instance);
            // The where path locates the error, for example "ItemMarketStruct.Pay[0].Value" for a
            // table's row field.
            if (f == null || f.IsInitOnly) throw new InvalidDataException(where + ": " + type.Name + " has no field " + p.Name);
            f.SetValue(obj, Read(f.FieldType, p.Value, f.GetValue(obj), where + "." + p.Name));
        }
        return obj;
    }

    // ViEnum32, ViMask32 (names joined by ", "), ViForeignKey, ViForeignKeyStruct: one int.
    static bool IsKey(Type type)
    {
        // Any generic type with an int field named Value counts as a key, and it is read and
        // written as that single int.
        return type.IsGenericType && type.GetField("Value") != null && type.GetField("Value").FieldType == typeof(int);
    }

    // The writing side of ViSealedData.ReadFields: public fields, base class first.
    static void Write(object obj, ViOStream os)
    {
        List<Type> types = new List<Type>();
        // Inserting at the front orders the hierarchy base first, so each class's fields follow
        // those of its bases, in the order GetFields returns them.
        for (Type t = obj.GetType(); t != typeof(object) && t != typeof(ValueType); t = t.BaseType) types.Insert(0, t);
        foreach (Type t in types)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (!f.IsInitOnly) WriteValue(f.FieldType, f.GetValue(obj), os);
    }

    static void WriteValue(Type type, object value, ViOStream os)
    {
        // A null string is written as an empty one.
        if (type == typeof(string)) os.Append((string)value ?? "");
        else if (type.IsPrimitive) os.Append((dynamic)value);
        else if (type.IsEnum) os.Append(Convert.ToInt32(value));
        else if (IsKey(type)) os.Append((int)type.GetField("Value").GetValue(value));
        else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ViStaticArray<>))
            foreach (object e in (Array)type.GetProperty("Array").GetValue(value)) WriteValue(type.GetGenericArguments()[0], e, os);
        else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
        {
            IList list = (IList)value;
            // A null list is written as count 0, the same bytes as an empty list.
            os.Append(list == null ? 0 : list.Count);
            if (list != null) foreach (object e in list) WriteValue(type.GetGenericArguments()[0], e, os);
        }
        else Write(value ?? Activator.CreateInstance(type), os);
    }
}
