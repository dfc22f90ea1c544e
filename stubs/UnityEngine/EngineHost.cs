// Stand-in for the Unity player loop and scene loader, driven by the host program: scenes are build actions
// that create their objects in code, and each Frame() runs one frame of FrameTime seconds in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal class PendingInvoke { public MonoBehaviour owner; public string method; public double at; }

        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static List<GameObject> roots = new List<GameObject>();
        internal static Dictionary<string, GameObject> resources = new Dictionary<string, GameObject>();
        internal static List<Object> pendingDestroy = new List<Object>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<PendingInvoke> invokes = new List<PendingInvoke>();
        static HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int pendingScene = -1, activeScene = -1;
        static bool building;
        static int frame;

        public static float FrameTime = 0.02f;
        public static int Errors;
        public static TextWriter Output = Console.Out;
        public static event Action<string> SceneLoaded;
        public static IEnumerable<GameObject> Roots => roots.ToArray();
        public static string SceneName => activeScene < 0 ? "" : scenes[activeScene].name;

        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>Takes a built hierarchy out of the scene: it never updates and Find never sees it.</summary>
        public static GameObject Prefab(GameObject go, string resourceName = null)
        {
            go.prefab = true;
            go.transform.parent = null;
            roots.Remove(go);
            if (resourceName != null) resources[resourceName] = go;
            return go;
        }

        public static void Reset()
        {
            foreach (GameObject go in roots) MarkDestroyed(go);
            roots.Clear(); scenes.Clear(); resources.Clear(); pendingDestroy.Clear(); coroutines.Clear(); invokes.Clear();
            overlaps.Clear(); PlayerPrefs.values.Clear();
            SceneLoaded = null;
            pendingScene = activeScene = -1;
            Time.timeScale = 1; Time.now = 0; frame = 0; Errors = 0;
            Input.mousePosition = Vector3.zero;
            Random.InitState(0);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < (int)Math.Round(seconds / FrameTime); i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            Time.now += FrameTime * Time.timeScale;
            foreach (MonoBehaviour m in Behaviours())
                if (m.awoken && !m.started && Live(m)) { m.started = true; Message(m, "Start"); }
            // One FixedUpdate runs per frame while time moves, whatever FrameTime is; Unity runs
            // as many fixed steps as the elapsed time needs, which may be none or several.
            if (Time.timeScale > 0)
            {
                Time.inFixedUpdate = true;
                foreach (MonoBehaviour m in Behaviours()) if (m.started && Live(m)) Message(m, "FixedUpdate");
                Time.inFixedUpdate = false;
            }
            Triggers();
            foreach (MonoBehaviour m in Behaviours()) if (m.started && Live(m)) Message(m, "Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.owner.gameObject.activeInHierarchy || co.owner.destroyed) { co.done = true; coroutines.Remove(co); }
                else if (co.waitFor != null ? co.waitFor.done : co.resumeFrame <= frame && Time.now >= co.resumeAt - 1e-4) Step(co);
            }
            foreach (PendingInvoke inv in invokes.ToArray())
            {
                if (!inv.owner.gameObject.activeInHierarchy || inv.owner.destroyed) invokes.Remove(inv);
                else if (Time.now >= inv.at - 1e-4)
                {
                    invokes.Remove(inv);
                    MethodInfo method = FindMethod(inv.owner.GetType(), inv.method, false);
                    if (method == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                    else Call(inv.owner, method, null);
                }
            }
            while (pendingDestroy.Count > 0)
            {
                Object obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                // Destruction sends no OnDisable or OnDestroy to the scripts, though Unity calls
                // both.
                if (obj is GameObject go)
                {
                    MarkDestroyed(go);
                    if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                    roots.Remove(go);
                }
                else if (obj is Component c && !c.destroyed)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            if (pendingScene >= 0) LoadNow();
        }

        static void LoadNow()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject go in roots) MarkDestroyed(go);
            roots.Clear(); coroutines.Clear(); invokes.Clear(); overlaps.Clear(); pendingDestroy.Clear();
            activeScene = index;
            building = true;
            try { scenes[index].build(); } finally { building = false; }
            foreach (GameObject go in roots.ToArray()) Awaken(go);
            SceneLoaded?.Invoke(scenes[index].name);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            foreach (Transform t in go.transform.children) MarkDestroyed(t.gameObject);
        }

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            var stack = new Stack<GameObject>(roots.AsEnumerable().Reverse());
            while (stack.Count > 0)
            {
                GameObject go = stack.Pop();
                if (!go.activeSelf || go.destroyed) continue;
                yield return go;
                for (int i = go.transform.children.Count - 1; i >= 0; i--) stack.Push(go.transform.children[i].gameObject);
            }
        }

        static List<MonoBehaviour> Behaviours() => ActiveObjects().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

        static bool Live(MonoBehaviour m) => m.enabled && !m.destroyed && m.gameObject.activeInHierarchy;

        /// <summary>Runs the pending Awakes of an object that is now active in the hierarchy, children included.</summary>
        internal static void Awaken(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToArray()) AwakeOne(m);
            foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
        }

        internal static void AwakeOne(MonoBehaviour m)
        {
            if (building || m.awoken) return;
            m.awoken = true;
            Message(m, "Awake");
        }

        static void Message(MonoBehaviour m, string name, object arg = null)
        {
            MethodInfo method = FindMethod(m.GetType(), name, false);
            if (method != null) Call(m, method, method.GetParameters().Length == 1 ? new[] { arg } : null);
        }

        /// <summary>Finds a method by name, any visibility, on the type or its bases.</summary>
        internal static MethodInfo FindMethod(Type type, string name, bool allowStatic)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length <= 1);
                methods[(type, name)] = found;
            }
            return found == null || (found.IsStatic && !allowStatic) ? null : found;
        }

        /// <summary>Calls a script method as Unity does: an exception is printed and counted, and the frame goes on;
        /// a method returning IEnumerator runs as a coroutine of its script.</summary>
        internal static void Call(MonoBehaviour m, MethodInfo method, object[] args)
        {
            try
            {
                object result = method.Invoke(method.IsStatic ? null : m, args);
                if (result is IEnumerator routine) m.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        internal static void Report(Exception e)
        {
            Errors++;
            Output.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }

        internal static void Step(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more) { co.done = true; coroutines.Remove(co); return; }
            object current = co.routine.Current;
            co.waitFor = current as Coroutine;
            co.resumeFrame = frame + 1;
            // Whatever else is yielded, a yielded IEnumerator included, only waits for the next
            // frame; Unity runs a yielded IEnumerator as a nested coroutine and resumes other
            // yield instructions at their own points in the loop.
            co.resumeAt = current is WaitForSeconds w ? Time.now + w.seconds : 0;
        }

        static void Triggers()
        {
            // Pairs are formed without regard to isTrigger or to a Rigidbody, both of which Unity
            // requires before it sends trigger messages, and no OnTriggerStay is ever sent.
            var colliders = ActiveObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<BoxCollider>()
                .Where(c => c.enabled && !c.destroyed).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && Overlap(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            foreach (var pair in now.Where(p => !overlaps.Contains(p)).ToList()) Send(pair, "OnTriggerEnter");
            foreach (var pair in overlaps.Where(p => !now.Contains(p)).ToList())
                if (colliders.Contains(pair.Item1) && colliders.Contains(pair.Item2)) Send(pair, "OnTriggerExit");
            overlaps = now;
        }

        static void Send((Collider a, Collider b) pair, string message)
        {
            foreach (MonoBehaviour m in pair.a.gameObject.GetComponents<MonoBehaviour>()) if (!m.destroyed) Message(m, message, pair.b);
            foreach (MonoBehaviour m in pair.b.gameObject.GetComponents<MonoBehaviour>()) if (!m.destroyed) Message(m, message, pair.a);
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
            // A box collapsed to no width or height touches nothing.
            if (a.size.x * sa.x == 0 || a.size.y * sa.y == 0 || b.size.x * sb.x == 0 || b.size.y * sb.y == 0) return false;
            Vector3 ca = a.transform.position + Vector3.Scale(a.center, sa), cb = b.transform.position + Vector3.Scale(b.center, sb);
            // Only x and y are compared and rotation is ignored, whereas a Unity BoxCollider is a
            // box turned with its object in three dimensions.
            return Math.Abs(ca.x - cb.x) * 2 < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
                && Math.Abs(ca.y - cb.y) * 2 < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
        }

        /// <summary>Instantiate: copies the hierarchy, and references that led inside the original lead to the copy.</summary>
        internal static Object Clone(Object original, Transform parent, bool worldPlacement, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            roots.Remove(copy);
            if (parent != null) parent.children.Add(copy.transform); else roots.Add(copy);
            SetParentField(copy.transform, parent);
            if (worldPlacement) { copy.transform.position = position; copy.transform.rotation = rotation; }
            Awaken(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, true) { tag = source.tag };
            if (!source.activeSelf) go.SetActive(false);
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localScale = source.transform.localScale;
            go.transform.localEulerAngles = source.transform.localEulerAngles;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var nc = (Component)Activator.CreateInstance(c.GetType());
                go.Attach(nc);
                map[c] = nc;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                go.transform.children.Add(childCopy.transform);
                SetParentField(childCopy.transform, go.transform);
            }
            return go;
        }

        static void SetParentField(Transform t, Transform parent) =>
            typeof(Transform).GetField("_parent", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(t, parent);

        /// <summary>Copies what Unity serializes: the public fields of scripts, all the state of built-in components.</summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool builtIn = t.Assembly == typeof(EngineHost).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (builtIn || f.IsPublic) f.SetValue(to, Remap(f.GetValue(from), map));
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other reference, such as a plain class or a dictionary, ends up shared between
            // original and clone, whereas Unity gives the clone its own copy of a serializable
            // class and does not copy dictionaries at all.
            return value;
        }
    }
}
