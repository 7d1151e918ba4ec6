// Stand-in for the Unity engine (not Unity's code): the player loop that the host drives, the
// scene list and scene loads, and the engine state that scripts change and the host reads
// (time, input, prefs, links opened, quit, log).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: reset it, make objects, run frames on game time, press keys
    /// and touch the screen, and read what the scripts did.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 50f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static bool mouseHeld, mouseDown, mouseUp;
        internal static Vector3 mousePosition;
        internal static float time;
        internal static int frameCount;
        internal static string pendingScene;

        /// <summary>The scene list of the build settings, in build order (Scenes.txt).</summary>
        public static readonly string[] Scenes = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Scenes.txt"))
            .Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).ToArray();

        public static string ActiveScene { get; internal set; }
        /// <summary>Every scene that a load finished, in order.</summary>
        public static readonly List<string> ScenesLoaded = new List<string>();
        /// <summary>Called with the scene's name when a load finishes, so the host can make its objects.</summary>
        public static Action<string> SceneLoaded;
        public static readonly List<string> OpenedUrls = new List<string>();
        public static readonly List<string> Log = new List<string>();
        public static bool QuitCalled { get; internal set; }

        public static void Reset()
        {
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); prefs.Clear();
            keysHeld.Clear(); keysDown.Clear(); axes.Clear(); mouseHeld = mouseDown = mouseUp = false;
            mousePosition = Vector3.zero; time = 0; frameCount = 0; pendingScene = null;
            ScenesLoaded.Clear(); OpenedUrls.Clear(); Log.Clear(); QuitCalled = false; SceneLoaded = null;
            ActiveScene = Scenes[0];
            Random.InitState(1);
            AudioListener.volume = 1;
            iTween.Clear();
            Advertisements.Advertisement.Banner.Reset();
        }

        /// <summary>One frame: Start, physics, Update, coroutines, Invoke, tweens, LateUpdate, scene load.</summary>
        public static void Frame(float dt = FrameTime)
        {
            frameCount++;
            time += dt;
            Time.deltaTime = dt;
            foreach (var b in Live()) if (!b.started) { b.started = true; var r = b.Call("Start") as System.Collections.IEnumerator; if (r != null) b.StartCoroutine(r); }
            // Each body moves once a frame using that frame's dt, not on Unity's separate fixed
            // physics step, and no FixedUpdate is called.
            foreach (var body in objects.ToList()) { var rb = body.GetComponent<Rigidbody>(); if (rb != null && body.activeInHierarchy) rb.Step(dt); }
            foreach (var b in Live()) if (b.started) b.Call("Update");
            foreach (var c in coroutines.ToList()) if (!c.done && c.Ready()) c.Step();
            coroutines.RemoveAll(c => c.done);
            foreach (var i in invokes.Where(i => i.due <= time + 1e-4f).ToList())
            {
                if (i.rate < 0) invokes.Remove(i); else i.due += i.rate;
                if (!i.owner.destroyed) i.owner.Call(i.method);
            }
            iTween.Step(dt);
            foreach (var b in Live()) if (b.started) b.Call("LateUpdate");
            keysDown.Clear();
            mouseDown = mouseUp = false;
            if (pendingScene != null) FinishLoad();
        }

        /// <summary>Runs frames until that much game time has gone by.</summary>
        public static void Run(float seconds)
        {
            for (float end = time + seconds - 1e-4f; time < end;) Frame();
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            behaviours.RemoveAll(b => b.destroyed);
            return behaviours.ToList().Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy);
        }

        internal static void RequestLoad(string name)
        {
            var found = Scenes.FirstOrDefault(s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
            if (found == null) Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
            else pendingScene = found;
        }
        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= Scenes.Length) Debug.LogError("Scene with build index " + index + " couldn't be loaded");
            else pendingScene = Scenes[index];
        }

        static void FinishLoad()
        {
            var name = pendingScene;
            pendingScene = null;
            foreach (var go in objects.ToList()) if (go.transform.parent == null && !go.keepOnLoad) go.DestroyTree();
            coroutines.RemoveAll(c => c.owner.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
            ActiveScene = name;
            ScenesLoaded.Add(name);
            if (SceneLoaded != null) SceneLoaded(name);
        }

        public static void PressKey(KeyCode key) { keysHeld.Add(key); keysDown.Add(key); }
        public static void ReleaseKey(KeyCode key) { keysHeld.Remove(key); }
        public static void SetAxis(string name, float value) { axes[name] = value; }
        /// <summary>A finger or the mouse goes down at this screen point.</summary>
        public static void TouchDown(Vector3 screen) { mousePosition = screen; mouseHeld = mouseDown = true; }
        public static void TouchMove(Vector3 screen) { mousePosition = screen; }
        public static void TouchUp(Vector3 screen) { mousePosition = screen; mouseHeld = false; mouseUp = true; }

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal float due;
            internal readonly float rate;
            internal Invocation(MonoBehaviour owner, string method, float due, float rate)
            {
                this.owner = owner; this.method = method; this.due = due; this.rate = rate;
            }
        }
    }

    public static class Time
    {
        public static float time { get { return Engine.time; } }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get { return Engine.frameCount; } }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Engine.keysHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
        /// <summary>
        /// Only the left button (0) reports here. Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && Engine.mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.mouseUp; }
        public static Vector3 mousePosition { get { return Engine.mousePosition; } }
        public static float GetAxis(string name) { float v; return Engine.axes.TryGetValue(name, out v) ? v : 0; }
    }

    /// <summary>A fixed-size screen.</summary>
    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Application
    {
        /// <summary>
        /// Only records the link, unlike Unity, which opens it in the system's browser.
        /// </summary>
        public static void OpenURL(string url) { Engine.OpenedUrls.Add(url); }
        /// <summary>
        /// Only sets the flag, so the run goes on. A Unity player would shut down.
        /// </summary>
        public static void Quit() { Engine.QuitCalled = true; }
        public static void LoadLevel(string name) { Engine.RequestLoad(name); }
        public static void LoadLevel(int index) { Engine.RequestLoad(index); }
    }

    /// <summary>Kept for the whole run (until Engine.Reset).</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key, int defaultValue = 0) { object v; return Engine.prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { Engine.prefs[key] = value; }
        public static string GetString(string key, string defaultValue = "") { object v; return Engine.prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetString(string key, string value) { Engine.prefs[key] = value; }
        public static bool HasKey(string key) { return Engine.prefs.ContainsKey(key); }
        /// <summary>
        /// Does nothing. Prefs stay in memory and are cleared by Reset, unlike Unity, which writes
        /// them to the device's storage.
        /// </summary>
        public static void Save() { }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log.Add(Convert.ToString(message)); }
        public static void LogError(object message) { Engine.Log.Add("Error: " + message); }
        public static void LogWarning(object message) { Engine.Log.Add("Warning: " + message); }
        /// <summary>
        /// Draws nothing, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    /// <summary>The device: vibration does nothing here.</summary>
    public static class Handheld
    {
        public static void Vibrate() { }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    /// <summary>Loads finish at the end of the frame, as in Unity; names are matched case-insensitively.</summary>
    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.ActiveScene, buildIndex = Array.IndexOf(Engine.Scenes, Engine.ActiveScene) };
        }
        /// <summary>
        /// The mode is ignored, so an additive load still destroys the current scene's objects as a
        /// single load does, unlike Unity.
        /// </summary>
        public static void LoadScene(string name, LoadSceneMode mode = LoadSceneMode.Single) { Engine.RequestLoad(name); }
        public static void LoadScene(int index, LoadSceneMode mode = LoadSceneMode.Single) { Engine.RequestLoad(index); }
        /// <summary>
        /// Returns nothing and finishes at the frame's end, like LoadScene. Unity returns an
        /// AsyncOperation and may load over several frames.
        /// </summary>
        public static void LoadSceneAsync(string name) { Engine.RequestLoad(name); }
    }
}
