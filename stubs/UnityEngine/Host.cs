// Stand-in for Unity's player loop and the services around it (Time, Input, Debug, Application,
// SceneManager, QualitySettings). Host is not Unity API: it is what the start program (the host)
// and the tests drive: register the scene builder, load it, step frames, press keys.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysReleased = new HashSet<KeyCode>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static int pendingScene = -1;

        /// <summary>Every line written through Debug (exceptions included), oldest first.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>The exceptions that behaviours threw and the loop logged.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>Called after each frame, as tweens and other engine parts are updated.</summary>
        public static event Action<float> FrameEnd;
        public static bool Quiet;

        public static void RegisterScene(string name, Action build)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add((name, build));
        }

        public static void LoadScene(int index)
        {
            foreach (var b in behaviours.Where(b => b.awoken).ToList()) Call(b, "OnDestroy");
            foreach (var go in objects.ToList()) go.destroyed = true;
            foreach (var c in objects.SelectMany(o => o.components)) c.destroyed = true;
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); pendingDestroy.Clear();
            ResetStatics?.Invoke();
            scenes[index].build();
        }
        public static event Action ResetStatics;
        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);

        /// <summary>The key goes up now: Input.GetKeyUp answers true during the next frame.</summary>
        public static void ReleaseKey(KeyCode key) => keysReleased.Add(key);

        /// <summary>Runs one frame of dt seconds: Start, FixedUpdate, Update, coroutines, tweens, destroys.</summary>
        public static void Step(float dt)
        {
            keysUp.Clear(); keysUp.UnionWith(keysReleased); keysReleased.Clear();
            Time.frameCount++;
            Time.unscaledDeltaTime = dt;
            Time.deltaTime = dt * Time.timeScale;
            var list = behaviours.ToList();
            foreach (var b in list)
                if (!b.started && b.awoken && Live(b)) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs exactly once per Step whatever dt is, where Unity runs it at its
            // fixed timestep, zero or more times per frame.
            foreach (var b in list) if (b.started && Live(b)) Call(b, "FixedUpdate");
            foreach (var b in list) if (b.started && Live(b)) Call(b, "Update");
            foreach (var co in coroutines.ToList())
            {
                if (co.startFrame == Time.frameCount || !coroutines.Contains(co)) continue;
                try { if (!co.routine.MoveNext()) coroutines.Remove(co); }
                catch (Exception e) { coroutines.Remove(co); LogException(e); }
            }
            try { FrameEnd?.Invoke(Time.deltaTime); } catch (Exception e) { LogException(e); }
            foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
            pendingDestroy.Clear();
            if (pendingScene >= 0) { int s = pendingScene; pendingScene = -1; LoadScene(s); }
        }

        static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static readonly Dictionary<(Type, string), System.Reflection.MethodInfo> messages = new Dictionary<(Type, string), System.Reflection.MethodInfo>();

        static void Call(MonoBehaviour b, string method)
        {
            var key = (b.GetType(), method);
            if (!messages.TryGetValue(key, out var m))
                messages[key] = m = b.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, Type.EmptyTypes);
            if (m == null) return;
            try
            {
                var result = m.Invoke(b, null);
                if (result is System.Collections.IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (System.Reflection.TargetInvocationException e) { LogException(e.InnerException); }
        }

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        /// <summary>Awakes every behaviour under go that is active in the hierarchy, parents first.</summary>
        public static void Awaken(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Awake(b);
            foreach (var child in go.transform.children.ToList()) Awaken(child.gameObject);
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (nowActive) { Awaken(go); return; }
            var owners = go.GetComponentsInChildren<MonoBehaviour>();
            coroutines.RemoveAll(c => owners.Contains(c.owner));
        }

        static void DestroyNow(Object o)
        {
            if (o is Component c && !(o is Transform)) { if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy"); c.destroyed = true; c.gameObject.components.Remove(c); behaviours.Remove(c as MonoBehaviour); return; }
            var go = o as GameObject ?? (o as Transform)?.gameObject;
            if (go == null) return;
            go.transform.SetParent(null, true);
            DestroyTree(go);
        }

        static void DestroyTree(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (var c in go.components) { if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy"); c.destroyed = true; if (c is MonoBehaviour m) behaviours.Remove(m); }
            coroutines.RemoveAll(co => co.owner.gameObject == go);
            foreach (var child in go.transform.children.ToList()) DestroyTree(child.gameObject);
        }

        internal static void LogException(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key) => Host.keysUp.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Write(message?.ToString() ?? "Null");
        public static void LogError(object message) => Write("Error: " + message);
        public static void LogException(Exception e) => Host.LogException(e);
        static void Write(string line)
        {
            Host.Log.Add(line);
            if (!Host.Quiet) Console.WriteLine(line);
        }
    }

    public static class Application
    {
        /// <summary>
        /// targetFrameRate is only stored and has no effect; the host's own loop sets the pace. The
        /// same holds for vSyncCount.
        /// </summary>
        public static int targetFrameRate = -1;
        public static bool QuitRequested;
        public static readonly List<string> OpenedURLs = new List<string>();
        /// <summary>
        /// Quit only sets QuitRequested and logs, where Unity ends the player. Frames go on until
        /// the host's loop checks the flag.
        /// </summary>
        public static void Quit() { QuitRequested = true; Debug.Log("Application.Quit"); }
        /// <summary>
        /// OpenURL only records and logs the address, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("Application.OpenURL " + url); }
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// A name that was never registered gives -1, so nothing loads and nothing is logged, where
        /// Unity logs an error that the scene can't be loaded.
        /// </summary>
        public static void LoadScene(string sceneName) => Host.pendingScene = Host.SceneIndex(sceneName);
        /// <summary>
        /// An index with no registered scene makes the next Step throw from Host.LoadScene, where
        /// Unity logs an error instead.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Host.pendingScene = sceneBuildIndex;
    }
}
