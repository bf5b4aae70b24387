// Stands in for the Unity engine: GameObject (components, activation, messages, lookup by name).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> ComponentList = new List<Component>();
        bool _activeSelf = true;
        bool _building;   // set while Instantiate fills a copy: no messages until it is complete
        internal bool _dying;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            All.Add(this);
            transform = new Transform();
            Attach(transform);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// This stub keeps any int, while Unity accepts only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// This stub takes any string, while Unity raises an error for a tag that the project does
        /// not define.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }
        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy { get { return !_destroyed && !_building && ActiveChain; } }
        // activeSelf up the parents; also for a loaded prefab, which is outside the scene
        bool ActiveChain { get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.ActiveChain); } }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            _activeSelf = value;
            RefreshTree();
        }

        // Sends Awake/OnEnable/OnDisable as the activation of this subtree changed.
        internal void RefreshTree()
        {
            foreach (Component c in ComponentList.ToArray())
                if (c is Behaviour b) b.Refresh();
            foreach (Transform child in transform.Children.ToArray()) child.gameObject.RefreshTree();
        }

        void Attach(Component c)
        {
            c._gameObject = this;
            ComponentList.Add(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is Behaviour b) b.Refresh();
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in ComponentList) if (type.IsInstanceOfType(c) && !c._destroyed) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in ComponentList) if (c.GetType().Name == type && !c._destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>() { return Collect<T>(false, true, false).ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            List<T> l = Collect<T>(includeInactive, false, true);
            return l.Count > 0 ? l[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Collect<T>(includeInactive, false, false).ToArray(); }

        List<T> Collect<T>(bool includeInactive, bool selfOnly, bool firstOnly)
        {
            var list = new List<T>();
            Collect(this, includeInactive, selfOnly, firstOnly, list);
            return list;
        }
        static void Collect<T>(GameObject go, bool includeInactive, bool selfOnly, bool firstOnly, List<T> list)
        {
            if (!selfOnly && !includeInactive && (go._destroyed || !go.ActiveChain)) return;
            foreach (Component c in go.ComponentList)
            {
                if (c is T t && !c._destroyed) list.Add(t);
                if (firstOnly && list.Count > 0) return;
            }
            if (selfOnly) return;
            foreach (Transform child in go.transform.Children)
            {
                Collect(child.gameObject, includeInactive, false, firstOnly, list);
                if (firstOnly && list.Count > 0) return;
            }
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in ComponentList.ToArray())
                if (c is MonoBehaviour mb && !mb._destroyed) received |= PlayerLoop.Send(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>An active object by name, or by path from a root ("a/b/c").</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                foreach (GameObject go in All)
                    if (go.transform.parent == null && go.name == path.Substring(0, cut) && go.activeInHierarchy)
                    {
                        Transform t = go.transform.Find(path.Substring(cut + 1));
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (GameObject go in All) if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            // This stub assigns a new Mesh named after the type, where Unity assigns its built-in
            // primitive mesh.
            go.AddComponent<MeshFilter>().mesh = new Mesh { name = type.ToString() };
            go.AddComponent<MeshRenderer>();
            // Only a cube gets a collider in this stub; Unity gives every primitive one: a
            // SphereCollider for a sphere, a CapsuleCollider for a capsule or cylinder, and a
            // MeshCollider for a plane or quad.
            if (type == PrimitiveType.Cube) go.AddComponent<BoxCollider>();
            return go;
        }

        // Instantiate's copy of this subtree, inactive until ActivateTree; map takes original -> copy.
        internal GameObject CloneTree(Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(name) { _building = true, _activeSelf = _activeSelf, layer = layer, tag = tag, isStatic = isStatic };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.CopyLocal(transform);
            foreach (Component c in ComponentList)
            {
                if (c is Transform || c._destroyed) continue;
                Component cc = (Component)CreateLike(c.GetType());
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in transform.Children)
                child.gameObject.CloneTree(map).transform.SetParent(copy.transform, false);
            return copy;
        }
        // A loaded prefab: outside the scene, its scripts get no messages.
        internal void MakeAsset()
        {
            _building = true;
            All.Remove(this);
        }
        internal void ActivateTree()
        {
            ClearBuilding();
            RefreshTree();
        }
        void ClearBuilding()
        {
            _building = false;
            foreach (Transform t in transform.Children) t.gameObject.ClearBuilding();
        }

        internal override void OnDestroyObject()
        {
            if (_destroyed || _dying) return;
            _dying = true;
            foreach (Transform child in transform.Children.ToArray()) child.gameObject.OnDestroyObject();
            foreach (Component c in ComponentList.ToArray()) c.OnDestroyObject();
            _destroyed = true;
            if (transform.parent != null) transform.parent.Children.Remove(transform);
            All.Remove(this);
        }
    }
}
