// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;
        public virtual string name { get { return _name; } set { _name = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && !this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public int GetInstanceID() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj) UnityPlayer.DestroyLater(obj, t);
        }
        public static void DestroyImmediate(Object obj) { if (obj) obj.DestroyNow(); }
        internal virtual void DestroyNow() { destroyed = true; }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj is Component ? ((Component)obj).gameObject : obj as GameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static Object Instantiate(Object original) { return Instantiate(original, null); }
        // The copy is made under its parent, and wakes only if it is active there.
        public static Object Instantiate(Object original, Transform parent)
        {
            if (original is GameObject) return ((GameObject)original).Clone(parent);
            if (original is Component) return ((Component)original).gameObject.Clone(parent).GetComponent(original.GetType());
            Object copy = (Object)original.MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object o = Instantiate(original);
            GameObject go = o is GameObject ? (GameObject)o : (o as Component)?.gameObject;
            if (go != null) { go.transform.position = position; go.transform.rotation = rotation; }
            return o;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in UnityPlayer.AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) found.Add(go);
                foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool _activeSelf = true;
        // A placeholder stands in for art that has no file: what is looked up on it is made blank when asked for.
        internal bool placeholder, keepOnLoad;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            UnityPlayer.Register(this);
            foreach (Type t in types) AddComponent(t);
        }

        void Attach(Component c) { c.gameObject = this; components.Add(c); }

        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            List<Behaviour> before = UnityPlayer.BehavioursIn(this, true);
            _activeSelf = value;
            if (value)
            {
                foreach (Behaviour b in UnityPlayer.BehavioursIn(this, true)) { b.EnsureAwake(); if (b.enabled) UnityPlayer.Call(b, "OnEnable"); }
            }
            else
            {
                foreach (Behaviour b in before) if (b.enabled) UnityPlayer.Call(b, "OnDisable");
            }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.name = name;
            Attach(c);
            if (c is Behaviour && activeInHierarchy)
            {
                Behaviour b = (Behaviour)c;
                b.EnsureAwake();
                if (b.enabled && !b.destroyed) UnityPlayer.Call(b, "OnEnable");
            }
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            if (placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract) return AddComponent(type);
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in components) if (c.GetType().Name == type && !c.destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components) if (c is T && !c.destroyed) list.Add((T)(object)c);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public Component GetComponentInChildren(Type type)
        {
            Component[] all = GetComponentsInChildren(type);
            return all.Length > 0 ? all[0] : null;
        }
        public Component[] GetComponentsInChildren(Type type)
        {
            return Array.FindAll(GetComponentsInChildren<Component>(), c => type.IsInstanceOfType(c));
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(this, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.components) if (c is T && !c.destroyed) list.Add((T)(object)c);
            foreach (Transform child in go.transform) Collect(child.gameObject, includeInactive, list);
        }

        public void SendMessage(string method) { SendMessage(method, null); }
        public void SendMessage(string method, object value)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed) UnityPlayer.Call(c, method, value);
        }

        public static GameObject Find(string path)
        {
            foreach (GameObject go in UnityPlayer.AllObjects())
            {
                if (go.transform.parent != null || !go.activeInHierarchy) continue;
                if (go.name == path) return go;
                int slash = path.IndexOf('/');
                if (slash > 0 && go.name == path.Substring(0, slash))
                {
                    Transform t = go.transform.Find(path.Substring(slash + 1));
                    if (t != null) return t.gameObject;
                }
            }
            foreach (GameObject go in UnityPlayer.AllObjects())
                if (go.activeInHierarchy && go.name == path) return go;
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in UnityPlayer.AllObjects()) if (go.tag == tag && go.activeInHierarchy) list.Add(go);
            return list.ToArray();
        }

        // The whole copy is made, its scripts' references to copied objects lead to the copies, then it wakes.
        internal GameObject Clone(Transform parent)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Copy(parent, copies);
            copy.name = name + "(Clone)";
            foreach (KeyValuePair<Object, Object> c in copies)
            {
                if (c.Value is MonoBehaviour)
                {
                    ((Component)c.Key).CopyFields((Component)c.Value, copies);
                }
            }
            foreach (Behaviour b in UnityPlayer.BehavioursIn(copy, true))
            {
                b.EnsureAwake();
                if (b.enabled)
                {
                    UnityPlayer.Call(b, "OnEnable");
                }
            }
            return copy;
        }
        GameObject Copy(Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name);
            copies[this] = copy;
            copies[transform] = copy.transform;
            copy.placeholder = placeholder;
            copy.layer = layer;
            copy.tag = tag;
            copy._activeSelf = _activeSelf;
            copy.transform.SetParent(parent, false);
            copy.transform.CopyPose(transform);
            foreach (Transform child in transform) child.gameObject.Copy(copy.transform, copies);
            foreach (Component c in components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = c.CloneFor(copy);
                copy.Attach(cc);
                copies[c] = cc;
            }
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in transform) child.gameObject.DestroyNow();
            foreach (Component c in components.ToArray()) c.DestroyNow();
            transform.SetParent(null, false);
            destroyed = true;
            UnityPlayer.Unregister(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject != null ? gameObject.name : base.name; } set { if (gameObject != null) gameObject.name = value; else base.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public void SendMessage(string method, object value = null) { gameObject.SendMessage(method, value); }

        internal virtual Component CloneFor(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }

        // A script's copy has lists of its own, as Unity's does: the serialized ones (public or [SerializeField])
        // hold the same items, the others start empty; serialized references to objects of the copied hierarchy,
        // alone or in a list, lead to their copies.
        internal void CopyFields(Component copy, Dictionary<Object, Object> copies)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (serialized)
                    {
                        f.SetValue(copy, CopyOf(v, copies));
                    }
                    if (v == null || v.GetType().Namespace != "System.Collections.Generic" || !(v is ICollection)) continue;
                    object fresh = serialized ? Activator.CreateInstance(v.GetType(), v) : Activator.CreateInstance(v.GetType());
                    IList list = fresh as IList;
                    for (int i = 0; list != null && i < list.Count; i++)
                    {
                        list[i] = CopyOf(list[i], copies);
                    }
                    f.SetValue(copy, fresh);
                }
        }
        static object CopyOf(object v, Dictionary<Object, Object> copies)
        {
            Object copy;
            return v is Object && copies.TryGetValue((Object)v, out copy) ? copy : v;
        }
        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Behaviour)
            {
                Behaviour b = (Behaviour)this;
                if (b.awoken)
                {
                    if (b.enabled && gameObject.activeInHierarchy) UnityPlayer.Call(b, "OnDisable");
                    UnityPlayer.Call(b, "OnDestroy");
                }
            }
            destroyed = true;
            if (gameObject != null && !(this is Transform)) gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, started;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (awoken && gameObject.activeInHierarchy) UnityPlayer.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal void EnsureAwake()
        {
            if (awoken) return;
            awoken = true;
            UnityPlayer.Call(this, "Awake");
        }
        internal override Component CloneFor(GameObject owner)
        {
            Behaviour copy = (Behaviour)base.CloneFor(owner);
            copy.awoken = copy.started = false;
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return UnityPlayer.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string method) { return StartCoroutine((IEnumerator)UnityPlayer.Call(this, method)); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.stopped = true; }
        public void StopCoroutine(IEnumerator routine) { UnityPlayer.StopCoroutines(this, routine); }
        public void Invoke(string method, float time)
        {
            StartCoroutine(UnityPlayer.InvokeLater(this, method, time));
        }
        public static void print(object message) { Debug.Log(message); }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    [AttributeUsage(AttributeTargets.Method)] public class ContextMenu : Attribute { public ContextMenu(string name) { } }
}
