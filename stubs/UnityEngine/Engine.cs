// Stand-in for the Unity player loop (UnityEngine): the simulated clock the host advances frame by
// frame, message dispatch by name through the class hierarchy, deferred Awake/OnEnable while a
// scene or prefab is built, coroutines, Invoke, end-of-frame Destroy, scene loading and the
// prefab registry. Exceptions thrown by scripts are logged and counted, as in Unity's console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float repeat;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<GameObject> pendingObjects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        static int buildDepth;
        static string sceneToLoad;

        internal static event Action<float> Ticked;

        /// <summary>Seconds a frame lasts on the simulated clock.</summary>
        public static float FrameTime = 1f / 30f;
        /// <summary>Exceptions thrown by script callbacks so far.</summary>
        public static int ExceptionCount;
        /// <summary>Where Debug.Log writes; the console's stand-in.</summary>
        public static Action<string> LogSink = s => Console.Error.WriteLine(s);
        public static bool QuitRequested;
        internal static int FrameCount;
        public static double Now;
        internal static double levelLoadTime;
        internal static string activeScene = string.Empty;
        internal static readonly DateTime StartLocalTime = DateTime.Now;

        public static void RegisterScene(string sceneName, Action build) { scenes[sceneName] = build; }

        public static void RegisterPrefab(string path, Func<GameObject> build) { prefabs[path] = build; }

        internal static Object LoadPrefab(string path)
        {
            Func<GameObject> build;
            if (!prefabs.TryGetValue(path, out build)) return null;
            return new Prefab { build = build, name = path.Substring(path.LastIndexOf('/') + 1) };
        }

        class Prefab : Object
        {
            public Func<GameObject> build;
        }

        /// <summary>Holds a key down for the next frame (Input.GetKey).</summary>
        public static void HoldKey(KeyCode key) { heldKeys.Add(key); }

        internal static bool IsHeld(KeyCode key) { return heldKeys.Contains(key); }

        public static IEnumerable<GameObject> Objects() { return objects.ToArray(); }

        /// <summary>Ends the running game: every object goes, the clock runs on, PlayerPrefs are read again.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null) DestroyNow(go);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            invocations.Clear();
            toDestroy.Clear();
            pendingObjects.Clear();
            heldKeys.Clear();
            buildDepth = 0;
            sceneToLoad = null;
            QuitRequested = false;
            ExceptionCount = 0;
            PlayerPrefs.Reload();
        }

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.dontDestroy) DestroyNow(go);
            activeScene = sceneName;
            levelLoadTime = Now;
            Build(scenes[sceneName]);
        }

        internal static void RequestScene(string sceneName) { sceneToLoad = sceneName; }

        internal static void Quit()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.isActiveAndEnabled) Send(b, "OnApplicationQuit");
            PlayerPrefs.Save();
            QuitRequested = true;
        }

        public static void Advance(float seconds)
        {
            for (float t = 0; t < seconds - 0.0001f; t += FrameTime) Step();
        }

        public static void Step()
        {
            FrameCount++;
            Now += FrameTime;
            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    if (b.started || !b.onEnabled || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    any = true;
                    // Start is called through reflection and whatever it returns is dropped. A
                    // Start declared as an IEnumerator therefore never runs its body here, unlike
                    // Unity, which runs such a Start as a coroutine.
                    Send(b, "Start");
                }
            }
            SendToStarted("Update");
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && !co.waitEnd && co.waitFrame <= FrameCount && co.waitUntil <= Now + 1e-6) Resume(co);
            foreach (Invocation inv in invocations.ToArray())
            {
                if (inv.due > Now + 1e-6) continue;
                if (inv.owner.destroyed) { invocations.Remove(inv); continue; }
                if (inv.repeat > 0) inv.due += inv.repeat;
                else invocations.Remove(inv);
                Send(inv.owner, inv.method);
            }
            if (Ticked != null) Ticked(FrameTime);
            SendToStarted("OnGUI");
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.waitEnd) Resume(co);
            foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
            toDestroy.Clear();
            coroutines.RemoveAll(c => c.done);
            heldKeys.Clear();
            if (sceneToLoad != null)
            {
                string next = sceneToLoad;
                sceneToLoad = null;
                LoadScene(next);
            }
        }

        static void SendToStarted(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, message);
        }

        // ---- building: Awake/OnEnable wait until the outermost build returns ----

        static void Build(Action build)
        {
            buildDepth++;
            try { build(); }
            finally { buildDepth--; }
            if (buildDepth > 0) return;
            GameObject[] built = pendingObjects.ToArray();
            pendingObjects.Clear();
            foreach (GameObject go in built) go.pending = false;
            foreach (GameObject go in built)
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb) Activate(mb);
        }

        internal static Object Instantiate(Object original)
        {
            Prefab prefab = original as Prefab;
            // Unity can clone any Object, including scene GameObjects and single components. Here
            // anything but a prefab returned by Resources.Load throws ArgumentException.
            if (prefab == null) throw new ArgumentException("Only prefabs from Resources.Load can be instantiated here.");
            GameObject made = null;
            Build(() => { made = prefab.build(); made.name = prefab.name + "(Clone)"; });
            return made;
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
            if (buildDepth > 0)
            {
                go.pending = true;
                pendingObjects.Add(go);
            }
        }

        internal static void Added(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (!mb.gameObject.pending && mb.gameObject.activeInHierarchy) Activate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            Enable(mb);
        }

        internal static void Enable(MonoBehaviour mb)
        {
            if (!mb.awoken || mb.onEnabled || !mb.enabled || !mb.gameObject.activeInHierarchy) return;
            mb.onEnabled = true;
            Send(mb, "OnEnable");
        }

        internal static void Disable(MonoBehaviour mb)
        {
            if (!mb.onEnabled) return;
            mb.onEnabled = false;
            Send(mb, "OnDisable");
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.active == value || go.destroyed) return;
            bool was = go.activeInHierarchy;
            go.active = value;
            HierarchyChanged(go, was);
        }

        internal static void HierarchyChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            if (now) ActivateTree(go);
            else DeactivateTree(go);
        }

        static void ActivateTree(GameObject go)
        {
            if (go.pending || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb) Activate(mb);
            foreach (Transform child in go.transform.children.ToArray())
                ActivateTree(child.gameObject);
        }

        static void DeactivateTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                Disable(mb);
                foreach (Coroutine co in coroutines)
                    if (co.owner == mb) co.done = true;
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) DeactivateTree(child.gameObject);
        }

        // ---- destroying ----

        internal static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            // Destroying a component here only flags it as destroyed. It stays in its GameObject's
            // component list and the frame loop's list, and it gets no OnDisable or OnDestroy.
            // Unity removes the component and sends a MonoBehaviour both messages.
            if (go == null)
            {
                obj.destroyed = true;
                return;
            }
            if (go.activeInHierarchy) DeactivateTree(go);
            DestroyTree(go);
            coroutines.RemoveAll(co => co.owner.destroyed);
            invocations.RemoveAll(inv => inv.owner.destroyed);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray())
                DestroyTree(child.gameObject);
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy");
                c.destroyed = true;
                if (c is MonoBehaviour b) behaviours.Remove(b);
            }
            go.destroyed = true;
            objects.Remove(go);
        }

        // ---- coroutines and Invoke ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            if (!owner.gameObject.activeInHierarchy)
            {
                // Unity logs this as an error, not a warning. The returned Coroutine is already
                // marked done, so stopping it later does nothing.
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                co.done = true;
                return co;
            }
            coroutines.Add(co);
            Resume(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in coroutines)
                if (co.owner == owner && ReferenceEquals(co.routine, routine)) co.done = true;
        }

        static void Resume(Coroutine co)
        {
            if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
            {
                co.done = true;
                return;
            }
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (!more || co.done)
            {
                co.done = true;
                return;
            }
            object current = co.routine.Current;
            co.waitEnd = current is WaitForEndOfFrame;
            co.waitFrame = FrameCount + 1;
            // Only WaitForEndOfFrame and WaitForSeconds get special handling. Any other yielded
            // value, a nested Coroutine included, waits one frame. Unity instead holds the outer
            // routine until the yielded Coroutine has finished.
            co.waitUntil = current is WaitForSeconds w ? Now + w.seconds : 0;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invocations.Add(new Invocation { owner = owner, method = method, due = Now + time, repeat = repeat });
        }

        // ---- messages ----

        internal static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            methods[key] = found;
            return found;
        }

        internal static void Send(MonoBehaviour target, string message)
        {
            MethodInfo m = Find(target.GetType(), message);
            if (m == null) return;
            try { m.Invoke(target, null); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        public static void Report(Exception e)
        {
            ExceptionCount++;
            LogSink(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }
    }
}
