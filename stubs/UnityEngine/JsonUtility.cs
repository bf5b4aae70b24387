// Stands in for the Unity engine: JsonUtility over serialized fields, and the JSON form of prefabs and ScriptableObject assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            using (JsonDocument doc = JsonDocument.Parse(json)) return Read(doc.RootElement, type);
        }

        /// <summary>
        /// A value of the given type from JSON: the public and [SerializeField] fields of classes and structs, arrays,
        /// lists; links (see Fill) also gathers the engine object fields of the classes inside.
        /// </summary>
        internal static object Read(JsonElement e, Type t, List<Action<Transform>> links = null)
        {
            if (t == typeof(AudioClip) && e.ValueKind == JsonValueKind.String) return new AudioClip { name = e.GetString() };   // a blank placeholder
            if (t == typeof(Font) && e.ValueKind == JsonValueKind.String) return new Font { name = e.GetString() };   // a blank placeholder
            if (t == typeof(Material) && e.ValueKind == JsonValueKind.Object) return new Material(Shader.Find(e.GetProperty("shader").GetString()));   // a blank placeholder
            if (e.ValueKind == JsonValueKind.Null || typeof(Object).IsAssignableFrom(t)) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString()) : Enum.ToObject(t, e.GetInt64());
            if (t.IsPrimitive || t == typeof(decimal)) return e.Deserialize(t);
            if (t == typeof(byte[]) && e.ValueKind == JsonValueKind.String) return Convert.FromBase64String(e.GetString());
            if (t.IsArray)
            {
                object[] items = e.EnumerateArray().Select(x => Read(x, t.GetElementType(), links)).ToArray();
                Array a = Array.CreateInstance(t.GetElementType(), items.Length);
                Array.Copy(items, a, items.Length);
                return a;
            }
            if (IsList(t))
            {
                IList l = (IList)Activator.CreateInstance(t);
                foreach (JsonElement x in e.EnumerateArray()) l.Add(Read(x, t.GetGenericArguments()[0], links));
                return l;
            }
            return Fill(e, Object.CreateLike(t), links);
        }

        static Texture2D Blank(JsonElement e)   // a blank placeholder
        {
            return new Texture2D(e.GetProperty("width").GetInt32(), e.GetProperty("height").GetInt32());
        }

        internal static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

        /// <summary>
        /// Sets the fields of o named in the JSON object e. A Texture or Texture2D field given as {"width", "height"} (or an
        /// array of them given as a list of such) gets a blank texture of that size; an AudioClip field (or an array or list
        /// of them) given as a name (a list of names) gets a blank clip of that name, a Font field given as a name a blank
        /// font of that name; a Material (or an array of them) given
        /// as {"shader"} gets a blank material of that shader. Any other field holding engine objects
        /// (or an array or list of them) is left as it is, unless links is given: then its value, a path inside the prefab
        /// (or a list of paths), is noted there and set once the whole prefab is built (see Prefab.Link).
        /// </summary>
        internal static object Fill(JsonElement e, object o, List<Action<Transform>> links = null)
        {
            var fields = Object.SerializedFields(o.GetType()).GroupBy(f => f.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (JsonProperty p in e.EnumerateObject())
            {
                if (!fields.TryGetValue(p.Name, out FieldInfo f)) continue;
                Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : IsList(f.FieldType) ? f.FieldType.GetGenericArguments()[0] : f.FieldType;
                if (!typeof(Object).IsAssignableFrom(t) || t == typeof(AudioClip) || t == typeof(Font) || t == typeof(Material)) f.SetValue(o, Read(p.Value, f.FieldType, links));
                else if (p.Value.ValueKind == JsonValueKind.Object && f.FieldType.IsAssignableFrom(typeof(Texture2D)))
                    f.SetValue(o, Blank(p.Value));
                else if (f.FieldType.IsArray && t.IsAssignableFrom(typeof(Texture2D)) && p.Value.EnumerateArray().All(x => x.ValueKind == JsonValueKind.Object))
                {
                    JsonElement[] items = p.Value.EnumerateArray().ToArray();
                    Array a = Array.CreateInstance(t, items.Length);
                    for (int i = 0; i < items.Length; i++) a.SetValue(Blank(items[i]), i);
                    f.SetValue(o, a);
                }
                else if (links != null)
                {
                    JsonElement v = p.Value.Clone();
                    links.Add(root => f.SetValue(o, Prefab.Link(root, v, f.FieldType)));
                }
            }
            return o;
        }
    }

    /// <summary>
    /// A prefab file is JSON: {"name": ..., "active": true, "layer": 0, "tag": ..., "localPosition": {"x":0,"y":0,"z":0},
    /// "localRotation": {"x":0,"y":0,"z":0,"w":1}, "localScale": {...}, "components": [{"type": "BlobStream",
    /// "fields": {"_data": "base64"}}], "children": [ ...the same form... ]}; every key is optional. A field holding
    /// an engine object takes the path of an object inside the prefab (see Link). A component
    /// type is found by its full name in the loaded assemblies. The loaded prefab stays outside the scene:
    /// its scripts get no messages until it is instantiated.
    /// </summary>
    internal static class Prefab
    {
        static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        internal static Type FindType(string name)
        {
            Type t;
            if (_types.TryGetValue(name, out t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if ((t = a.GetType(name)) != null) break;
            if (t == null) throw new InvalidOperationException("Unknown type in asset: " + name);
            return _types[name] = t;
        }

        internal static GameObject Read(string json)
        {
            var links = new List<Action<Transform>>();
            GameObject root;
            using (JsonDocument doc = JsonDocument.Parse(json)) root = Read(doc.RootElement, null, links);
            foreach (Action<Transform> link in links) link(root.transform);
            return root;
        }

        /// <summary>
        /// The object at path inside the prefab ("a/b"; "" is the prefab's root), as the field's type: the GameObject,
        /// (also for a field typed Object), or its component of that type. A JSON list gives an array or a list, one path an
        /// element.
        /// </summary>
        internal static object Link(Transform root, JsonElement v, Type type)
        {
            if (JsonUtility.IsList(type))
            {
                IList l = (IList)Activator.CreateInstance(type);
                foreach (JsonElement x in v.EnumerateArray()) l.Add(Link(root, x, type.GetGenericArguments()[0]));
                return l;
            }
            if (type.IsArray)
            {
                object[] items = v.EnumerateArray().Select(x => Link(root, x, type.GetElementType())).ToArray();
                Array a = Array.CreateInstance(type.GetElementType(), items.Length);
                Array.Copy(items, a, items.Length);
                return a;
            }
            string path = v.GetString();
            Transform t = path.Length == 0 ? root : root.Find(path);
            if (t == null) throw new InvalidOperationException("No object '" + path + "' in prefab " + root.name);
            return type == typeof(GameObject) || type == typeof(Object) ? t.gameObject : t.GetComponent(type);
        }

        static GameObject Read(JsonElement e, Transform parent, List<Action<Transform>> links)
        {
            JsonElement v;
            var go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : "GameObject");
            go.MakeAsset();
            if (e.TryGetProperty("active", out v)) go.SetActive(v.GetBoolean());
            if (e.TryGetProperty("layer", out v)) go.layer = v.GetInt32();
            if (e.TryGetProperty("tag", out v)) go.tag = v.GetString();
            Transform t = go.transform;
            if (parent != null) t.SetParent(parent, false);
            if (e.TryGetProperty("localPosition", out v)) t.localPosition = (Vector3)JsonUtility.Read(v, typeof(Vector3));
            if (e.TryGetProperty("localRotation", out v)) t.localRotation = (Quaternion)JsonUtility.Read(v, typeof(Quaternion));
            if (e.TryGetProperty("localScale", out v)) t.localScale = (Vector3)JsonUtility.Read(v, typeof(Vector3));
            if (e.TryGetProperty("components", out v))
                foreach (JsonElement c in v.EnumerateArray())
                {
                    Component comp = go.AddComponent(FindType(c.GetProperty("type").GetString()));
                    if (c.TryGetProperty("fields", out JsonElement f)) JsonUtility.Fill(f, comp, links);
                }
            if (e.TryGetProperty("children", out v))
                foreach (JsonElement c in v.EnumerateArray()) Read(c, t, links);
            return go;
        }

        internal static ScriptableObject ReadScriptable(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                JsonElement e = doc.RootElement;
                ScriptableObject so = ScriptableObject.CreateInstance(FindType(e.GetProperty("type").GetString()));
                if (e.TryGetProperty("fields", out JsonElement f)) JsonUtility.Fill(f, so);
                return so;
            }
        }
    }
}
