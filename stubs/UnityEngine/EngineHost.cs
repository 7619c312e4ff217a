// Stand-in for the engine's player loop: the scene's objects, the Awake/Start/Update/OnGUI order,
// coroutines on simulated time, SendMessage, the pointer and the frame step. The start (play/)
// drives it; the game's code never names it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class EngineHost
    {
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static List<Action> nextFrame = new List<Action>();
        static readonly MainThreadScheduler scheduler = new MainThreadScheduler();
        static bool loading;
        public static readonly List<string> Log = new List<string>();
        public static int ErrorCount;
        public static int FrameCount;
        public static GameObject Pointer;
        internal static bool mouseDown;
        public static event Action Resetting;

        public static IReadOnlyList<GameObject> Objects { get { return scene; } }

        /// <summary>Empties the scene and every stand-in's state, then holds Awake until Load.</summary>
        public static void Reset()
        {
            scene.Clear();
            doomed.Clear();
            nextFrame = new List<Action>();
            Log.Clear();
            ErrorCount = 0;
            FrameCount = 0;
            Pointer = null;
            Time.time = 0f;
            loading = true;
            GUILayout.Reset();
            Resetting?.Invoke();
            // As the engine's domain reload does: the game's static references to objects and services start empty.
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a == typeof(EngineHost).Assembly || a.IsDynamic) continue;
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException) { continue; }
                foreach (Type t in types)
                {
                    if (!t.IsSubclassOf(typeof(MonoBehaviour))) continue;
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        if (!f.IsInitOnly && !f.IsLiteral && (f.FieldType.IsInterface || f.FieldType.IsSubclassOf(typeof(Object)))) f.SetValue(null, null);
                }
            }
        }

        /// <summary>An asset (a prefab): outside the scene, never found and never updated.</summary>
        public static GameObject CreateAsset(string name) { return new GameObject(name, true); }

        /// <summary>Ends the scene's loading: every active object gets Awake before any Start.</summary>
        public static void Load()
        {
            Run(() =>
            {
                loading = false;
                foreach (GameObject g in scene.ToArray()) if (g.activeInHierarchy) Awaken(g);
            });
        }

        /// <summary>Runs host work on the game's main thread, so task continuations come back to it.</summary>
        public static void Run(Action action)
        {
            Task t = Task.Factory.StartNew(() => Guard(action, "host"), CancellationToken.None, TaskCreationOptions.None, scheduler);
            scheduler.Drain();
        }

        /// <summary>Runs an action at the start of the next frame (network and database replies).</summary>
        public static void Post(Action action) { lock (nextFrame) nextFrame.Add(action); }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

        public static void Click(GameObject target)
        {
            Pointer = target;
            mouseDown = true;
            Frame();
        }

        public static void Frame()
        {
            Run(() =>
            {
                List<Action> posted;
                lock (nextFrame) { posted = nextFrame; nextFrame = new List<Action>(); }
                foreach (Action a in posted) Guard(a, "posted");
                if (mouseDown && Pointer != null && Pointer.activeInHierarchy && Pointer.GetComponent<Collider>() != null)
                {
                    // A click here needs no ray from the cursor and sends OnMouseDown and
                    // OnMouseUp in the same frame, whereas Unity sends them to the collider under
                    // the cursor as the button goes down and, later, comes up.
                    SendMessage(Pointer, "OnMouseDown", null, false, false);
                    SendMessage(Pointer, "OnMouseUp", null, false, false);
                }
                for (int pass = 0; pass < 10; pass++)
                {
                    bool any = false;
                    foreach (MonoBehaviour b in Behaviours())
                    {
                        if (!b.started && Live(b))
                        {
                            b.started = true;
                            any = true;
                            Invoke(b, "Start", null, false);
                        }
                    }
                    if (!any) break;
                }
                foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b)) Invoke(b, "Update", null, false);
                foreach (MonoBehaviour b in Behaviours()) StepCoroutines(b);
                GUILayout.BeginFrame();
                foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Invoke(b, "OnGUI", null, false);
                GUILayout.EndFrame();
                mouseDown = false;
                FlushDestroyed();
            });
            Time.time += Time.deltaTime;
            FrameCount++;
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in scene.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour m) list.Add(m);
            return list;
        }

        internal static void Register(GameObject g) { if (!g.isAsset) scene.Add(g); }

        internal static void ComponentAdded(Component c)
        {
            if (!loading && !c.gameObject.isAsset && c.gameObject.awoken && c.gameObject.activeInHierarchy)
                Invoke(c, "Awake", null, false);
        }

        internal static void Activated(GameObject g)
        {
            if (!loading && !g.isAsset && g.activeInHierarchy) Awaken(g);
        }

        static void Awaken(GameObject g)
        {
            if (!g.activeInHierarchy) return;
            if (!g.awoken)
            {
                g.awoken = true;
                // Only Awake is called here; OnEnable is never sent, unlike Unity, which calls
                // OnEnable right after Awake on each enabled behaviour and again whenever it is
                // re-enabled.
                foreach (Component c in g.components.ToArray()) Invoke(c, "Awake", null, false);
            }
            foreach (Transform child in g.transform) Awaken(child.gameObject);
        }

        internal static void Deactivated(GameObject g)
        {
            foreach (Component c in g.components) if (c is MonoBehaviour m) m.StopAllCoroutines();
            foreach (Transform child in g.transform) Deactivated(child.gameObject);
        }

        public static T Find<T>() where T : Object
        {
            foreach (GameObject g in scene)
            {
                if (g.destroyed || !g.activeInHierarchy) continue;
                if (g is T tg) return tg;
                foreach (Component c in g.components) if (c is T t && !c.destroyed) return t;
            }
            return null;
        }

        public static List<T> FindAll<T>(bool includeInactive) where T : Component
        {
            List<T> list = new List<T>();
            foreach (GameObject g in scene)
                if (!g.destroyed && (includeInactive || g.activeInHierarchy))
                    foreach (Component c in g.components) if (c is T t) list.Add(t);
            return list;
        }

        public static GameObject FindObject(string nameOrPath)
        {
            // "name#n": the n-th of the objects that share that name or path, in the scene's order.
            int hash = nameOrPath.LastIndexOf('#');
            if (hash > 0 && int.TryParse(nameOrPath.Substring(hash + 1), out int n))
            {
                string key = nameOrPath.Substring(0, hash);
                foreach (GameObject g in scene)
                    if (!g.destroyed && (PathOf(g) == key || PathOf(g).EndsWith("/" + key)) && --n == 0) return g;
                return null;
            }
            GameObject fallback = null;
            foreach (GameObject g in scene)
            {
                if (g.destroyed) continue;
                // A path match is returned even when that object is inactive, and an inactive
                // object with the name is kept as a fallback, unlike Unity's GameObject.Find,
                // which only returns active objects.
                if (PathOf(g) == nameOrPath || PathOf(g).EndsWith("/" + nameOrPath)) return g;
                if (g.name == nameOrPath && (fallback == null || (!fallback.activeInHierarchy && g.activeInHierarchy))) fallback = g;
            }
            return fallback;
        }

        /// <summary>The object that Instantiate copied this one from; null for one made in the scene.</summary>
        public static GameObject SourceOf(GameObject g) { return g.source; }

        public static string PathOf(GameObject g)
        {
            return g.transform.parent == null ? g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;
        }

        internal static void Destroy(Object obj)
        {
            GameObject g = obj as GameObject ?? (obj as Component)?.gameObject;
            if (obj is Component c && !(obj is Transform))
            {
                // A component is removed from its object at once, while Unity delays the
                // destruction of any object, components included, until after the current frame's
                // update loop.
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            if (g != null && !doomed.Contains(g)) doomed.Add(g);
        }

        static void FlushDestroyed()
        {
            foreach (GameObject g in doomed.ToArray()) Kill(g);
            doomed.Clear();
        }

        static void Kill(GameObject g)
        {
            foreach (Transform child in g.transform) Kill(child.gameObject);
            if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
            // No OnDestroy is sent to the behaviours of a destroyed object, unlike Unity, which
            // calls it on each of them.
            foreach (Component c in g.components)
            {
                if (c is MonoBehaviour m) m.StopAllCoroutines();
                c.destroyed = true;
            }
            g.destroyed = true;
            scene.Remove(g);
        }

        // ---- Instantiate: copies a GameObject with its children and components.
        internal static Object Copy(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            bool wasLoading = loading;
            loading = true;
            GameObject copy = CopyTree(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            loading = wasLoading;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            if (!loading) Activated(copy);
            return original is GameObject ? copy : map[original];
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(source.name + (parent == null ? "(Clone)" : ""));
            g.source = source;
            g.tag = source.tag;
            g.SetActive(source.activeSelf);
            map[source] = g;
            map[source.transform] = g.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                map[c] = g.AddComponent(c.GetType());
            }
            if (parent != null) g.transform.SetParent(parent);
            g.transform.position = source.transform.position;
            g.transform.rotation = source.transform.rotation;
            foreach (Transform child in source.transform) CopyTree(child.gameObject, g.transform, map);
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field is copied, private and non-serialized ones included, while
            // Unity's Instantiate carries over only serialized fields.
            for (Type t = from.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && f.FieldType.IsGenericType) continue;
                    object v = f.GetValue(from);
                    if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
                    else if (v is Array a) v = a.Clone();
                    else if (v is IList list && v.GetType().IsGenericType) v = Activator.CreateInstance(v.GetType(), list);
                    else if (v is Material m) v = new Material { shader = m.shader, name = m.name };
                    else if (v is Events.UnityEvent e) v = e.CopyFor(map);
                    f.SetValue(to, v);
                }
            }
        }

        // ---- Messages
        internal static void SendMessage(GameObject g, string method, object arg, bool hasArg, bool requireReceiver = true)
        {
            bool found = false;
            foreach (Component c in g.components.ToArray())
            {
                if (c is MonoBehaviour && Invoke(c, method, arg, hasArg)) found = true;
            }
            if (!found && requireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
        }

        static bool Invoke(Component c, string method, object arg, bool hasArg)
        {
            MethodInfo m = FindMethod(c.GetType(), method, hasArg);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
            Guard(() =>
            {
                object result = m.Invoke(c, args);
                if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
            }, c.GetType().Name + "." + method);
            return true;
        }

        static MethodInfo FindMethod(Type type, string name, bool hasArg)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    int n = m.GetParameters().Length;
                    if (n == 0 || (n == 1 && hasArg)) return m;
                }
            }
            return null;
        }

        static void Guard(Action action, string where)
        {
            try { action(); }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Debug.LogError(inner.GetType().Name + ": " + inner.Message + " (in " + where + ")\n" + inner.StackTrace);
            }
        }

        // ---- Coroutines on simulated time
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            owner.coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void StepCoroutines(MonoBehaviour b)
        {
            foreach (Coroutine c in b.coroutines.ToArray())
            {
                // A coroutine is also dropped when its behaviour is merely disabled, unlike Unity,
                // which keeps running it until the GameObject is deactivated or the behaviour is
                // destroyed.
                if (c.stopped || !Live(b)) { b.coroutines.Remove(c); continue; }
                if (Time.time + 1e-4f >= c.wakeTime) Advance(c);
            }
        }

        static void Advance(Coroutine c)
        {
            bool more = false;
            Guard(() =>
            {
                IEnumerator current = c.nested.Count > 0 ? c.nested.Peek() : c.routine;
                while (true)
                {
                    if (!current.MoveNext())
                    {
                        if (c.nested.Count == 0) { more = false; return; }
                        c.nested.Pop();
                        current = c.nested.Count > 0 ? c.nested.Peek() : c.routine;
                        continue;
                    }
                    object y = current.Current;
                    if (y is IEnumerator inner) { c.nested.Push(inner); current = inner; continue; }
                    // Any yielded value other than WaitForSeconds or a nested IEnumerator waits a
                    // single frame, so a yielded Coroutine or WaitForEndOfFrame does not wait as
                    // it would in Unity.
                    c.wakeTime = y is WaitForSeconds w ? Time.time + w.seconds : Time.time + Time.deltaTime * 0.5f;
                    more = true;
                    return;
                }
            }, c.owner.GetType().Name + " coroutine");
            if (!more || c.stopped) c.owner.coroutines.Remove(c);
        }

        sealed class MainThreadScheduler : TaskScheduler
        {
            readonly Queue<Task> queue = new Queue<Task>();
            protected override void QueueTask(Task task) { lock (queue) queue.Enqueue(task); }
            protected override bool TryExecuteTaskInline(Task task, bool previouslyQueued) { return false; }
            protected override IEnumerable<Task> GetScheduledTasks() { lock (queue) return queue.ToArray(); }
            public void Drain()
            {
                while (true)
                {
                    Task t;
                    lock (queue) { if (queue.Count == 0) return; t = queue.Dequeue(); }
                    TryExecuteTask(t);
                }
            }
        }
    }
}
