// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform).
// The frame loop that drives them lives in EngineHost.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;
        public virtual string name { get => _name; set => _name = value; }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object u ? this == u : IsNull(this) && o == null;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object obj) { if (!IsNull(obj)) EngineHost.pendingDestroy.Add(obj); }

        public static Object Instantiate(Object original) => EngineHost.Clone(original, null, false, Vector3.zero, Quaternion.identity);
        public static Object Instantiate(Object original, Transform parent) => EngineHost.Clone(original, parent, false, Vector3.zero, Quaternion.identity);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => EngineHost.Clone(original, null, true, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => EngineHost.Clone(original, parent, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Instantiate((Object)original, parent);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Instantiate((Object)original, position, rotation, parent);

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object =>
            EngineHost.ActiveObjects().SelectMany(g => g.components).OfType<T>().Where(c => !c.destroyed).ToArray();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool prefab;
        public Transform transform { get; }
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineHost.roots.Add(this);
        }
        internal GameObject(string name, bool unlisted)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
        }

        internal void Attach(Component c) { c.gameObject = this; components.Add(c); }

        public bool activeInHierarchy =>
            activeSelf && !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            // Only the Awakes still pending run here; no OnEnable or OnDisable is sent when the
            // object is turned on or off, though Unity sends both.
            if (value) EngineHost.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Attach(c);
            if (c is MonoBehaviour m && activeInHierarchy) EngineHost.AwakeOne(m);
            return c;
        }

        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            T c = GetComponent<T>();
            if (c != null) return c;
            foreach (Transform child in transform.children.ToArray())
            {
                c = child.gameObject.GetComponentInChildren<T>();
                if (c != null) return c;
            }
            return default;
        }

        /// <summary>
        /// Whole names are compared; Unity would read a '/' in the name as a path through the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) => EngineHost.ActiveObjects().FirstOrDefault(g => g.name == name);

        /// <summary>Calls the method of that name (any visibility, no or one argument) on every script of this object;
        /// a method returning IEnumerator runs as a coroutine. Nothing happens when no script has it.</summary>
        public void SendMessage(string methodName) => SendMessage(methodName, null);
        /// <summary>
        /// Unity by default logs an error when no script takes the message; this stub stays silent.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour m in GetComponents<MonoBehaviour>())
            {
                var method = EngineHost.FindMethod(m.GetType(), methodName, true);
                if (method == null) continue;
                object[] args = method.GetParameters().Length == 0 ? null
                    : new[] { value == null ? null : Convert.ChangeType(value, method.GetParameters()[0].ParameterType) };
                EngineHost.Call(m, method, args);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: changing it sends no OnEnable or OnDisable, unlike Unity's enabled
        /// property.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int resumeFrame;
        internal Coroutine waitFor;
        internal bool done;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            EngineHost.coroutines.Add(co);
            EngineHost.Step(co);
            return co;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var method = EngineHost.FindMethod(GetType(), methodName, false);
            return StartCoroutine((IEnumerator)method.Invoke(method.IsStatic ? null : this, null));
        }

        public void Invoke(string methodName, float time) =>
            EngineHost.invokes.Add(new EngineHost.PendingInvoke { owner = this, method = methodName, at = Time.now + time });
    }

    public class Transform : Component
    {
        Transform _parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent { get => _parent; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);
        /// <summary>World position; rotation does not move children (a 2D simplification).</summary>
        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition);
            set => localPosition = _parent == null ? value : Vector3.Unscale(value - _parent.position, _parent.lossyScale);
        }
        public Vector3 eulerAngles
        {
            // Angles are added axis by axis, which matches Unity's composed rotation only when the
            // turns are about z alone; the sum is also not wrapped into 0 to 360 as Unity's
            // eulerAngles is.
            get => _parent == null ? localEulerAngles : _parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = _parent == null ? value : value - _parent.eulerAngles;
        }
        public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }
        public Quaternion localRotation { get => Quaternion.Euler(localEulerAngles); set => localEulerAngles = value.eulerAngles; }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale, euler = eulerAngles;
            if (_parent != null) _parent.children.Remove(this); else EngineHost.roots.Remove(gameObject);
            _parent = p;
            if (p != null) p.children.Add(this); else if (!gameObject.prefab) EngineHost.roots.Add(gameObject);
            if (worldPositionStays)
            {
                position = pos;
                localScale = p == null ? scale : Vector3.Unscale(scale, p.lossyScale);
                eulerAngles = euler;
            }
            EngineHost.Awaken(gameObject);
        }
    }
}
