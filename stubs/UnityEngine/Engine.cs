// Stand-in for the Unity engine (not Unity's code): the life cycle, scaled time with Invoke and
// coroutines, scene loading over a build list the host registers, and the host's controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>What the program that plays Unity's part calls: register scenes, load, run frames.</summary>
    public static class Host
    {
        /// <summary>Every exception a script threw; the engine logs it and goes on, as Unity does.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static bool QuitRequested { get; internal set; }
        /// <summary>How many scene loads have taken effect.</summary>
        public static int Loads { get; internal set; }

        /// <summary>A clean engine: no scenes, no objects, time and settings at their start values.</summary>
        public static void Reset()
        {
            Engine.Clear();
            Engine.scenes.Clear();
            Loads = 0;
            Engine.active = null;
            Engine.pendingLoad = null;
            Exceptions.Clear();
            QuitRequested = false;
            Time.time = Time.deltaTime = 0; Time.timeScale = 1; Time.frameCount = 0;
            PlayerPrefs.DeleteAll();
            AudioListener.volume = 1; AudioListener.pause = false;
            Analytics.Analytics.Events.Clear();
            Graphics.Blits.Clear(); Gizmos.Lines.Clear(); Gizmos.color = Color.white;
            QualitySettings.level = 0;
            RenderSettings.skybox = new Material();
            Terrain.activeTerrain = null;
            Random.InitState(0);
        }

        public static void RegisterScene(int buildIndex, string name, Action build)
            => Engine.scenes[buildIndex] = new Engine.SceneEntry { index = buildIndex, name = name, build = build };

        /// <summary>Loads a scene at once, as the player does with the first scene before any frame.</summary>
        public static void Load(int buildIndex) => Engine.LoadNow(Engine.scenes[buildIndex]);

        /// <summary>One frame: Start, FixedUpdate, Update, due Invokes, coroutines, LateUpdate, rendering, then a pending load.</summary>
        public static void Step(float dt)
        {
            Time.frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var b in Engine.Scripts())
                if (!b.started && b.awoken && b.isActiveAndEnabled) { b.started = true; Engine.Call(b, "Start"); }
            // FixedUpdate runs exactly once per frame, on the same scaled deltaTime, while Unity
            // runs it zero or more times per frame on a fixed timestep.
            Engine.Broadcast("FixedUpdate");
            Engine.Broadcast("Update");
            Engine.RunInvokes();
            Engine.RunRoutines();
            Engine.Broadcast("LateUpdate");
            Engine.Render();
            Engine.FlushDestroyed();
            if (Engine.pendingLoad != null) { var s = Engine.pendingLoad; Engine.pendingLoad = null; Engine.LoadNow(s); }
        }

        /// <summary>Calls a script's method as a UI event does; an exception is logged and the run goes on.</summary>
        public static void Call(MonoBehaviour target, string method) => Engine.Call(target, method);

        /// <summary>Every live component of that type, in the order the objects were made.</summary>
        public static T[] Components<T>() => Engine.Live().SelectMany(g => g.GetComponents<T>()).ToArray();
    }

    internal static class Engine
    {
        internal class SceneEntry { public int index; public string name; public Action build; }
        class Pending { public MonoBehaviour target; public string method; public float due, rate; public bool repeat; }
        class Routine { public MonoBehaviour owner; public string name; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public float wakeAt; public int frame; public bool done; }

        internal static readonly Dictionary<int, SceneEntry> scenes = new Dictionary<int, SceneEntry>();
        internal static SceneEntry active, pendingLoad;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly List<Pending> invokes = new List<Pending>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static bool loading;

        internal static IEnumerable<GameObject> Live() => objects.ToArray().Where(g => !g.destroyed);
        internal static MonoBehaviour[] Scripts() => scripts.Where(s => !s.destroyed).ToArray();

        internal static void Clear()
        {
            foreach (var g in objects.ToArray()) MarkDestroyed(g);
            objects.Clear(); scripts.Clear(); invokes.Clear(); routines.Clear(); toDestroy.Clear();
        }

        internal static void LoadNow(SceneEntry scene)
        {
            Clear();
            active = scene;
            Host.Loads++;
            loading = true;
            try { scene.build(); } finally { loading = false; }
            // Awake only now that the builder has wired every field, for each active object.
            foreach (var g in objects.ToArray())
                if (g.activeInHierarchy) foreach (var c in g.components.ToArray()) Awake(c);
        }

        internal static void Register(GameObject g) => objects.Add(g);

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb) scripts.Add(mb);
            if (!loading && c.gameObject.activeInHierarchy) Awake(c);
        }

        static void Awake(Component c)
        {
            if (c.awoken || c.destroyed || !c.gameObject.activeInHierarchy) return;
            c.awoken = true;
            c.OnAwake();
        }

        /// <summary>An object became active: its components and active children wake, if they have not.</summary>
        internal static void Activated(GameObject g)
        {
            if (loading) return;
            foreach (var c in g.components.ToArray()) Awake(c);
            foreach (var child in g.transform.children.ToArray())
                if (child.gameObject.activeInHierarchy) Activated(child.gameObject);
        }

        /// <summary>An object went inactive: coroutines of scripts no longer active stop, as in Unity.</summary>
        internal static void Deactivated()
        {
            foreach (var r in routines) if (!r.owner.gameObject.activeInHierarchy) r.done = true;
        }

        internal static GameObject Clone(GameObject source, Transform parent)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            if (!source.activeSelf) copy.SetActive(false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            if (parent != null) { copy.transform.parentTransform = parent; parent.children.Add(copy.transform); }
            foreach (var c in source.components.Skip(1))
            {
                // A shallow copy: fields that refer to objects or components inside the source
                // hierarchy still point at the source, and lists and arrays are shared with it,
                // whereas Unity's Instantiate copies serialized data and remaps references inside
                // the hierarchy to the new copies.
                var clone = (Component)c.MemberwiseCloneInternal();
                clone.go = copy; clone.awoken = false;
                if (clone is MonoBehaviour mb) { mb.started = false; scripts.Add(mb); }
                copy.components.Add(clone);
            }
            foreach (var child in source.transform.children) Clone(child.gameObject, copy.transform);
            return copy;
        }

        internal static void Destroy(Object obj, bool now)
        {
            if (obj == null) return;
            if (!now) { toDestroy.Add(obj); return; }
            if (obj is GameObject g)
            {
                g.transform.parentTransform?.children.Remove(g.transform);
                MarkDestroyed(g);
            }
            else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); Forget(c); }
            else obj.destroyed = true;
        }

        internal static void FlushDestroyed()
        {
            var list = toDestroy.ToArray();
            toDestroy.Clear();
            foreach (var o in list) Destroy(o, true);
        }

        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            foreach (var c in g.components) { c.destroyed = true; Forget(c); }
            foreach (var child in g.transform.children.ToArray()) MarkDestroyed(child.gameObject);
        }

        static void Forget(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            scripts.Remove(mb);
            invokes.RemoveAll(p => p.target == (object)mb);
            foreach (var r in routines) if (r.owner == (object)mb) r.done = true;
        }

        static MethodInfo[] Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            var list = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
            return methods[(type, name)] = list.ToArray();
        }

        /// <summary>Calls a script's method by name, private ones too, with no parameter or one.
        /// An exception is logged and the frame goes on, as Unity does.</summary>
        internal static object Call(MonoBehaviour target, string name, object arg = null)
        {
            var candidates = Find(target.GetType(), name);
            var withArg = candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && (arg == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(arg)));
            var without = candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
            var method = arg == null ? without ?? withArg : withArg ?? without;
            if (method == null) return null;
            try { return method.Invoke(target, method.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { LogException(e.InnerException); return null; }
        }

        internal static void LogException(Exception e)
        {
            Host.Exceptions.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace?.Split('\n')[0]);
        }

        internal static void Broadcast(string message)
        {
            foreach (var b in Scripts())
                if (b.started && b.isActiveAndEnabled && Find(b.GetType(), message).Length > 0) Call(b, message);
        }

        /// <summary>
        /// The frame is drawn: each active camera hands its image to its scripts' OnRenderImage, and
        /// scripts draw their gizmos, as the editor's scene view has them do. Only this frame's drawing is kept.
        /// </summary>
        internal static void Render()
        {
            Graphics.Blits.Clear(); Gizmos.Lines.Clear();
            var image = new[] { typeof(RenderTexture), typeof(RenderTexture) };
            foreach (var b in Scripts())
            {
                if (!b.started || !b.isActiveAndEnabled || b.GetComponent<Camera>()?.isActiveAndEnabled != true) continue;
                var effect = b.GetType().GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, image, null);
                if (effect == null) continue;
                try { effect.Invoke(b, new object[] { new RenderTexture(1280, 720, 24), null }); }
                catch (TargetInvocationException e) { LogException(e.InnerException); }
            }
            Broadcast("OnDrawGizmos");
        }

        internal static void Schedule(MonoBehaviour target, string method, float delay, float rate, bool repeat)
            => invokes.Add(new Pending { target = target, method = method, due = Time.time + delay, rate = rate, repeat = repeat });

        internal static void Cancel(MonoBehaviour target, string method)
            => invokes.RemoveAll(p => p.target == (object)target && p.method == method);

        internal static void RunInvokes()
        {
            foreach (var p in invokes.OrderBy(p => p.due).ToArray())
                while (invokes.Contains(p) && p.due <= Time.time)
                {
                    if (p.repeat) p.due += p.rate > 0 ? p.rate : float.PositiveInfinity; else invokes.Remove(p);
                    Call(p.target, p.method);
                }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name = null)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var r = new Routine { owner = owner, name = name };
            r.stack.Push(routine);
            routines.Add(r);
            Advance(r);
            return new Coroutine();
        }

        internal static void StopRoutines(MonoBehaviour owner, string name)
        {
            foreach (var r in routines) if (r.owner == owner && r.name == name) r.done = true;
        }

        static void Advance(Routine r)
        {
            while (r.stack.Count > 0)
            {
                var top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); r.done = true; return; }
                if (!more) { r.stack.Pop(); continue; }
                if (top.Current is IEnumerator nested) { r.stack.Push(nested); continue; }
                // Any yielded value that is neither an IEnumerator nor WaitForSeconds resumes on
                // the next frame, as null does; Unity instead waits for the end of the frame, the
                // next fixed update and the like when given those instructions.
                r.wakeAt = top.Current is WaitForSeconds w ? Time.time + w.seconds : float.NegativeInfinity;
                r.frame = Time.frameCount;
                return;
            }
            r.done = true;
        }

        /// <summary>Resumes coroutines whose wait is over: a null yield on the next frame, WaitForSeconds on scaled time.</summary>
        internal static void RunRoutines()
        {
            foreach (var r in routines.ToArray())
                if (!r.done && r.frame < Time.frameCount && r.wakeAt <= Time.time) Advance(r);
            routines.RemoveAll(r => r.done);
        }

        internal static void Quit()
        {
            if (Host.QuitRequested) return;
            Host.QuitRequested = true;
            foreach (var b in Scripts()) if (b.awoken && b.gameObject.activeInHierarchy) Call(b, "OnApplicationQuit");
        }
    }

    internal static class CloneHelper
    {
        static readonly MethodInfo clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        internal static object MemberwiseCloneInternal(this object o) => clone.Invoke(o, null);
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
        public static int frameCount { get; internal set; }
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, LinuxPlayer = 13 }

    public static class Application
    {
        /// <summary>
        /// Always reports LinuxPlayer, whatever the machine, unlike Unity, which reports the
        /// platform it runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        /// <summary>Sends OnApplicationQuit to the active scripts, once, and asks the host to stop.</summary>
        public static void Quit() => Engine.Quit();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and Host.Reset clears them; Unity writes them to disk so they
        /// survive a restart.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>The load takes effect at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            if (Engine.scenes.TryGetValue(sceneBuildIndex, out var s)) Engine.pendingLoad = s;
            else Debug.LogError("Scene with build index " + sceneBuildIndex + " couldn't be loaded because it has not been added to the build settings.");
        }

        public static void LoadScene(string sceneName)
        {
            var s = Engine.scenes.Values.FirstOrDefault(e => string.Equals(e.name, sceneName, StringComparison.OrdinalIgnoreCase));
            if (s != null) Engine.pendingLoad = s;
            else Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
        }

        public static Scene GetActiveScene() => Engine.active == null ? new Scene { buildIndex = -1 } : new Scene { name = Engine.active.name, buildIndex = Engine.active.index };
        /// <summary>
        /// The index is ignored and the active scene comes back for any value; Unity returns the
        /// loaded scene at that index.
        /// </summary>
        public static Scene GetSceneAt(int index) => GetActiveScene();
    }
}
