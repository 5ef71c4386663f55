// Stand-in for Unity's player loop: the object registry, lifecycle messages found by name, Invoke timers, end-of-frame destroys and Tick() for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    // The host's handle on the stand-in engine: settings, the frame call and scene builders.
    public static class Engine
    {
        // Seconds of game time per Tick().
        public static float frameTime = 1f / 30f;

        // The folder that holds Game (Resources are read from Game/Resources under it).
        // Found by walking up from the program's base directory unless the host sets it.
        public static string rootDir = FindRoot();

        // Set by Application.Quit(); the host ends its loop when it sees it.
        public static bool quitRequested;

        public static int frameCount { get; private set; }

        // Registers the builder that creates a scene's objects when the scene of that name loads.
        public static void RegisterScene(string sceneName, Action build) => SceneManagement.SceneManager.builders[sceneName] = build;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<(Object obj, float due)> destroyQueue = new List<(Object, float)>();
        static bool quitSent;

        // While a scene builder runs, Awake/OnEnable wait until the whole scene exists, as in Unity.
        static List<Component> pendingAwake;

        class Timer
        {
            public MonoBehaviour target;
            public string method;
            public float due;
            public float repeat;
        }

        // ---- one frame ----

        public static void Tick()
        {
            frameCount++;
            Time.Advance(frameTime);
            Input.BeginFrame();
            SceneManagement.SceneManager.Step();

            RunStarts();
            // FixedUpdate runs exactly once per Tick here, while Unity runs it at a fixed timestep
            // and so may call it zero, one or several times in a single frame.
            Broadcast("FixedUpdate");
            Physics.TriggerPass();
            Broadcast("Update");
            RunTimers();
            Coroutines.Step(false);
            Broadcast("LateUpdate");
            Coroutines.Step(true);
            RunDestroys();

            if (quitRequested && !quitSent)
            {
                quitSent = true;
                foreach (Behaviour b in behaviours.ToArray())
                    if (!b.destroyed) Call(b, "OnApplicationQuit");
            }
            Input.EndFrame();
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                bool any = false;
                foreach (Behaviour b in behaviours.ToArray())
                {
                    if (b.started || !b.awoken || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    any = true;
                    if (Call(b, "Start") is IEnumerator routine && b is MonoBehaviour mb)
                        Coroutines.Start(mb, routine);
                }
                if (!any) break;
            }
        }

        static void Broadcast(string message)
        {
            foreach (Behaviour b in behaviours.ToArray())
                if (b.started && b.isActiveAndEnabled) Call(b, message);
        }

        // ---- registry ----

        internal static void Register(GameObject go) => objects.Add(go);

        internal static IEnumerable<GameObject> AllObjects()
        {
            for (int i = 0; i < objects.Count; i++)
                if (!objects[i].destroyed) yield return objects[i];
        }

        // The scene's root objects in creation order (for the host's view of the screen).
        public static IEnumerable<GameObject> Roots()
        {
            foreach (GameObject go in AllObjects())
                if (go.transform.parent == null) yield return go;
        }

        // ---- lifecycle ----

        internal static void ComponentAdded(Component c)
        {
            GameObject go = c.gameObject;
            if (go.isAsset) return;
            if (c is Behaviour b) behaviours.Add(b);
            if (pendingAwake != null) { pendingAwake.Add(c); return; }
            if (go.activeInHierarchy) Wake(c);
        }

        // Awake (once) and OnEnable, for a component whose object is active.
        static void Wake(Component c)
        {
            if (c.destroyed) return;
            if (!c.awoken)
            {
                c.awoken = true;
                if (c is Behaviour) Call(c, "Awake");
            }
            if (c is Behaviour b && b.enabled && !c.destroyed) Call(b, "OnEnable");
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            if (go.isAsset || (active && pendingAwake != null)) return;
            foreach (Component c in SubtreeComponents(go.transform, true))
            {
                if (active) Wake(c);
                else if (c is Behaviour b && c.awoken)
                {
                    if (b.enabled) Call(b, "OnDisable");
                    if (b is MonoBehaviour mb) Coroutines.StopAll(mb);
                }
            }
        }

        // Components of the branch whose active state follows the branch root (inactive sub-branches left out).
        static List<Component> SubtreeComponents(Transform t, bool isRoot)
        {
            var list = new List<Component>();
            if (!isRoot && !t.gameObject.activeSelf) return list;
            list.AddRange(t.gameObject.components);
            foreach (Transform child in t.children.ToArray())
                list.AddRange(SubtreeComponents(child, false));
            return list;
        }

        internal static void EnabledChanged(Behaviour b, bool enabled)
        {
            if (b.gameObject.isAsset || pendingAwake != null) return;
            if (enabled) Wake(b);
            else if (b.awoken) Call(b, "OnDisable");
        }

        // Runs a scene builder with Awake/OnEnable held back until it returns.
        internal static void BuildScene(Action build)
        {
            pendingAwake = new List<Component>();
            try
            {
                build?.Invoke();
            }
            catch (Exception e)
            {
                Debug.Exception(e);
            }
            List<Component> pending = pendingAwake;
            pendingAwake = null;
            foreach (Component c in pending)
                if (!c.destroyed && c.gameObject.activeInHierarchy) Wake(c);
        }

        internal static IEnumerable<Type> RequiredTypes(Type componentType)
        {
            foreach (RequireComponent r in componentType.GetCustomAttributes<RequireComponent>(true))
                yield return r.type;
        }

        // ---- destroy ----

        internal static void DestroyLater(Object obj, float delay) => destroyQueue.Add((obj, Time.time + delay));

        static void RunDestroys()
        {
            for (int i = 0; i < destroyQueue.Count; i++)
            {
                var (obj, due) = destroyQueue[i];
                if (due > Time.time && !obj.destroyed) continue;
                destroyQueue.RemoveAt(i--);
                if (!obj.destroyed) DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is Transform) { Debug.LogError("Destroying a Transform is not allowed: " + obj.name); return; }
            if (obj is Component c) DestroyComponent(c);
            else obj.OnDestroyNow();
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is Behaviour b && b.awoken)
            {
                if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnDisable");
                Call(b, "OnDestroy");
            }
            Forget(c);
            c.gameObject.components.Remove(c);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.destroyed) return;
            var all = new List<GameObject>();
            foreach (Transform t in go.transform.SelfAndDescendants(true)) all.Add(t.gameObject);
            foreach (GameObject g in all)
            {
                bool active = g.activeInHierarchy;
                foreach (Component c in g.components.ToArray())
                    if (c is Behaviour b && b.awoken && b.enabled && active) Call(b, "OnDisable");
            }
            foreach (GameObject g in all)
                foreach (Component c in g.components.ToArray())
                    if (c is Behaviour b && b.awoken && !b.destroyed) Call(b, "OnDestroy");
            go.transform.m_parent?.children.Remove(go.transform);
            go.transform.m_parent = null;
            foreach (GameObject g in all)
            {
                foreach (Component c in g.components) Forget(c);
                g.destroyed = true;
                objects.Remove(g);
            }
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is Behaviour b) behaviours.Remove(b);
            if (c is MonoBehaviour mb)
            {
                timers.RemoveAll(t => t.target == mb);
                Coroutines.StopAll(mb);
            }
        }

        // Destroys every root not marked DontDestroyOnLoad (a scene change).
        internal static void DestroySceneObjects()
        {
            var roots = new List<GameObject>(Roots());
            foreach (GameObject root in roots)
                if (!root.keepOnLoad) DestroyGameObject(root);
        }

        // ---- Invoke timers ----

        internal static void AddTimer(MonoBehaviour target, string method, float delay, float repeat) =>
            timers.Add(new Timer { target = target, method = method, due = Time.time + delay, repeat = repeat });

        internal static void CancelTimers(MonoBehaviour target, string method) =>
            timers.RemoveAll(t => t.target == target && (method == null || t.method == method));

        static void RunTimers()
        {
            foreach (Timer t in timers.ToArray())
            {
                if (t.due > Time.time || !timers.Contains(t)) continue;
                if (t.repeat >= 0) t.due += Math.Max(t.repeat, frameTime);
                else timers.Remove(t);
                if (!t.target.destroyed) CallByName(t.target, t.method, null);
            }
        }

        // ---- calling methods by name ----

        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();

        // The most derived instance method of that name with that many parameters, private ones included.
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            var key = (type, name, paramCount);
            if (methodCache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == paramCount && !m.ContainsGenericParameters) { found = m; break; }
                if (found != null) break;
            }
            methodCache[key] = found;
            return found;
        }

        // Calls a parameterless message if the object has it; exceptions are logged, as Unity does.
        internal static object Call(Component target, string message) => Invoke(target, FindMethod(target.GetType(), message, 0), null);

        internal static object Call(Component target, string message, object arg) => Invoke(target, FindMethod(target.GetType(), message, 1), new[] { arg });

        // SendMessage/Invoke by name: the one-argument form when a value is passed and exists, else the parameterless one.
        internal static object CallByName(Component target, string method, object value)
        {
            MethodInfo m = value != null ? FindMethod(target.GetType(), method, 1) : null;
            if (m != null) return Invoke(target, m, new[] { value });
            m = FindMethod(target.GetType(), method, 0);
            if (m != null) return Invoke(target, m, null);
            m = FindMethod(target.GetType(), method, 1);
            if (m != null) return Invoke(target, m, new[] { value });
            // When no matching method is found, nothing is logged here, while Unity logs an error
            // when an Invoke or a SendMessage that requires a receiver finds no method of that
            // name.
            return null;
        }

        internal static bool HasMethod(Component target, string method) =>
            FindMethod(target.GetType(), method, 0) != null || FindMethod(target.GetType(), method, 1) != null;

        static object Invoke(Component target, MethodInfo m, object[] args)
        {
            if (m == null) return null;
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Exception(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.Exception(e);
            }
            return null;
        }

        static string FindRoot()
        {
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "Game", "Resources"))) return dir.FullName;
            return Directory.GetCurrentDirectory();
        }
    }

    public class Time
    {
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

        /// <summary>
        /// In this stub deltaTime always equals Engine.frameTime, and time advances only when Tick
        /// is called, while Unity derives both from real frame time scaled by Time.timeScale, which
        /// this stub does not have.
        /// </summary>
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;

        internal static void Advance(float step)
        {
            deltaTime = step;
            time += step;
        }
    }
}
