using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Base of a config-table row. A sealed table is stored as [i32 row count] and then each row's
/// public instance fields in declaration order, base class first:
/// integers, float and bool as ViIStream writes them; string as ViIStream writes it; an enum,
/// ViEnum32, ViMask32, ViForeignKey or ViForeignKeyStruct as an i32; a ViStaticArray as its fixed
/// number of elements; a List as [i32 count] and the elements; any other class or struct as its
/// own fields. Format runs on each row after it is read.
/// </summary>
// Sequential like the row classes that derive from it: the runtime refuses a sequential class on an auto-layout base.
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
public class ViSealedData
{
	public int ID;
	public string Name = string.Empty;
	public ViEnum32<ViSealDataState> State;

	public ViSealedData()
	{
	}

	/// <summary>
	/// Derives the row's computed values once it is loaded.
	/// </summary>
	public virtual void Format()
	{
	}

	public override string ToString()
	{
		return GetType().Name + "[" + ID + "]" + Name;
	}

	/// <summary>
	/// Reads the public fields of obj from IS as laid out above; false when the stream runs out.
	/// </summary>
	public static bool ReadFields(object obj, ViIStream IS)
	{
		List<Type> types = new List<Type>();
		for (Type type = obj.GetType(); type != null && type != typeof(object) && type != typeof(ValueType); type = type.BaseType)
		{
			types.Insert(0, type);
		}
		foreach (Type type in types)
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				if (field.IsInitOnly)
				{
					continue;
				}
				object value;
				if (!ReadValue(field.FieldType, field.GetValue(obj), IS, out value))
				{
					return false;
				}
				field.SetValue(obj, value);
			}
		}
		return true;
	}

	private static bool ReadValue(Type type, object current, ViIStream IS, out object value)
	{
		value = current;
		if (type == typeof(int)) { int v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(uint)) { uint v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(short)) { short v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(ushort)) { ushort v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(byte)) { byte v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(sbyte)) { sbyte v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(long)) { long v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(ulong)) { ulong v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(float)) { float v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(bool)) { bool v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type == typeof(string)) { string v; if (!IS.Read(out v)) return false; value = v; return true; }
		if (type.IsEnum)
		{
			int v;
			if (!IS.Read(out v)) return false;
			value = Enum.ToObject(type, v);
			return true;
		}
		if (type.IsGenericType)
		{
			Type definition = type.GetGenericTypeDefinition();
			if (definition == typeof(ViEnum32<>) || definition == typeof(ViMask32<>)
				|| definition == typeof(ViForeignKey<>) || definition == typeof(ViForeignKeyStruct<>))
			{
				int v;
				if (!IS.Read(out v)) return false;
				value = Activator.CreateInstance(type);
				type.GetField("Value").SetValue(value, v);
				return true;
			}
			if (definition == typeof(ViStaticArray<>))
			{
				if (current == null)
				{
					return false;
				}
				Array array = (Array)type.GetProperty("Array").GetValue(current, null);
				Type elementType = type.GetGenericArguments()[0];
				for (int i = 0; i < array.Length; ++i)
				{
					object element;
					if (!ReadValue(elementType, array.GetValue(i), IS, out element)) return false;
					array.SetValue(element, i);
				}
				return true;
			}
			if (definition == typeof(List<>))
			{
				int count;
				if (!IS.Read(out count) || count < 0 || count > IS.RemainLength) return false;
				IList list = (IList)Activator.CreateInstance(type);
				Type elementType = type.GetGenericArguments()[0];
				for (int i = 0; i < count; ++i)
				{
					object element;
					if (!ReadValue(elementType, null, IS, out element)) return false;
					list.Add(element);
				}
				value = list;
				return true;
			}
		}
		if (current == null)
		{
			current = Activator.CreateInstance(type);
		}
		value = current;
		return ReadFields(current, IS);
	}
}
