// Stand-in for the Unity engine: objects, components and the messages Unity sends them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj, float t = 0f) => Application.doomed.Add((obj, Time.now + t));

        /// <summary>
        /// Unlike Unity, sends no OnDisable or OnDestroy message to the scripts it destroys.
        /// </summary>
        internal static void Kill(Object obj)
        {
            if (obj == null) return;
            obj.destroyed = true;
            if (obj is Component c) c.gameObject.components.Remove(c);
            if (obj is GameObject g)
            {
                foreach (var child in g.transform.children.ToArray()) Kill(child.gameObject);
                foreach (var k in g.components) k.destroyed = true;
                g.transform.parent?.children.Remove(g.transform);
                GameObject.all.Remove(g);
            }
        }

        // Copies the object with its children and components; references into its own hierarchy point at the copy.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (var c in map.Values.OfType<MonoBehaviour>())
                for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
            copy.transform.position = position;
            copy.transform.eulerAngles = rotation.eulerAngles;
            copy.Wake();
            return copy;
        }

        static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.name, parent) { tag = g.tag, layer = g.layer, active = g.active };
            map[g] = n;
            map[g.transform] = n.transform;
            n.transform.localPosition = g.transform.localPosition;
            n.transform.localEulerAngles = g.transform.localEulerAngles;
            n.transform.localScale = g.transform.localScale;
            foreach (var c in g.components.Where(c => c != g.transform))
            {
                // MemberwiseClone copies every field, so arrays and lists stay shared with the
                // original; Unity's Instantiate gives the copy its own serialized arrays and
                // lists.
                var k = (Component)c.MemberwiseClone();
                if (k is MonoBehaviour m) m.awoken = m.started = false;
                if (k is Animator a) a.parameters = new Dictionary<string, bool>(a.parameters);
                k.gameObject = n;
                n.components.Add(k);
                map[c] = k;
            }
            foreach (var child in g.transform.children) Copy(child.gameObject, n.transform, map);
            return n;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";
        public int layer;
        // A prefab is an asset: it is not in the running scene and gets no messages, only copies of it do.
        public bool isPrefab;
        public Transform transform { get; }

        public GameObject(string name, Transform parent = null)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            transform.parent = parent;
            all.Add(this);
        }

        public bool activeInHierarchy => active && !isPrefab && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Sends Awake on first activation but no OnEnable or OnDisable, which Unity sends.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            Wake();
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Compares the whole name only; Unity's Find also accepts a path split by '/'.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        // Adds a component with its field values, as a scene file sets them, then sends it Awake.
        public T AddComponent<T>(object fields = null) where T : Component, new()
        {
            var c = new T { gameObject = this };
            if (fields != null)
                foreach (var p in fields.GetType().GetProperties())
                    typeof(T).GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(c, p.GetValue(fields));
            components.Add(c);
            Wake();
            return c;
        }

        internal void Wake()
        {
            if (!activeInHierarchy) return;
            foreach (var m in components.OfType<MonoBehaviour>().Where(m => !m.awoken).ToArray())
            {
                m.awoken = true;
                m.Send("Awake");
            }
            foreach (var child in transform.children.ToArray()) child.gameObject.Wake();
        }

        internal void Send(string message, object arg = null)
        {
            foreach (var m in components.OfType<MonoBehaviour>().ToArray()) m.Send(message, arg);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var r = new Coroutine { owner = this, routine = routine };
            if (r.Step()) Application.coroutines.Add(r);
            return r;
        }

        // Unity finds its messages by name, private or public; an exception is logged and the frame goes on.
        internal void Send(string message, object arg = null)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { method?.Invoke(this, arg == null ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
