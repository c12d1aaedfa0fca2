// Stand-in for the game engine (UnityEngine), which cannot run here: the frame loop, messages,
// coroutines, invokes, scene loads, time, input, saved prefs and the log. Engine, Input.SetAxis,
// Input.Press and Input.Click are the host's members: a host (the example, the tests) plays the
// engine's part with them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<string> buildOrder = new List<string>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static Scene activeScene = new Scene("", -1);
        static string pendingLoad;
        internal static double clock;
        static int frame;

        /// <summary>What a scene holds: run when the scene is loaded, as the scene file would be.</summary>
        public static void Scene(string name, Action build) => scenes[name] = build;

        /// <summary>An empty world: no objects, scenes, routines, pending load or input; timeScale 1.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) Remove(go);
            routines.Clear();
            doomed.Clear();
            scenes.Clear();
            buildOrder.Clear();
            activeScene = new Scene("", -1);
            pendingLoad = null;
            clock = 0;
            frame = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
            Input.Reset();
            Application.Reset();
        }

        /// <summary>One frame: Awake, Start, FixedUpdate, physics, Update, routines, destroys, scene load.</summary>
        public static void Frame(float seconds = 0.02f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += (double)(decimal)Time.deltaTime; // the host's seconds, free of float drift
            Input.BeginFrame();
            GameObject[] live = objects.ToArray();
            // Awake runs at the start of the first frame after an object is made. Unity instead
            // calls Awake while the object is being created or its scene is loading.
            foreach (MonoBehaviour b in Behaviours(live).Where(b => !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in Behaviours(live).Where(b => b.awoken && !b.started && b.enabled))
            {
                b.started = true;
                Call(b, "Start");
            }
            if (Time.timeScale != 0f)
                foreach (MonoBehaviour b in Behaviours(live).Where(b => b.started && b.enabled)) Call(b, "FixedUpdate");
            foreach (GameObject go in live.Where(g => !g.destroyed && g.activeInHierarchy))
                foreach (Rigidbody2D body in go.components.OfType<Rigidbody2D>().ToArray()) body.Step(Time.deltaTime);
            foreach (MonoBehaviour b in Behaviours(live).Where(b => b.started && b.enabled)) Call(b, "Update");
            foreach (Coroutine r in routines.ToArray()) Tick(r);
            foreach (Object o in doomed.ToArray()) Remove(o);
            doomed.Clear();
            if (pendingLoad != null) Load();
            Input.EndFrame();
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject[] live)
        {
            foreach (GameObject go in live)
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
                    if (!b.destroyed && go.activeInHierarchy) yield return b;
        }

        static void Tick(Coroutine r)
        {
            if (!routines.Contains(r)) return;
            if (!r.owner || !r.owner.gameObject.activeInHierarchy)
            {
                routines.Remove(r);
                return;
            }
            if (frame < r.frame || clock < r.due - 1e-9) return;
            if (r.method == null)
            {
                if (!Step(r)) routines.Remove(r);
                return;
            }
            if (r.rate <= 0) routines.Remove(r);
            do
            {
                Call(r.owner, r.method);
                r.due += r.rate;
            } while (r.rate > 0 && clock >= r.due - 1e-9 && routines.Contains(r));
        }

        // Runs a coroutine to its next yield: null and 0 wait a frame, WaitForSeconds scaled seconds.
        static bool Step(Coroutine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return false;
            }
            r.frame = frame + 1;
            r.due = r.body.Current is WaitForSeconds w ? clock + w.seconds : 0;
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Coroutine { owner = owner, body = body };
            if (body != null && Step(r)) routines.Add(r);
            return r;
        }

        internal static void Destroy(Object obj)
        {
            if (obj && !doomed.Contains(obj)) doomed.Add(obj);
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
                go.transform.SetParent(null);
                foreach (Component c in go.components) c.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Component c && !(c is Transform))
                c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }

        internal static void LoadScene(string name) => pendingLoad = name;

        internal static void LoadScene(int index)
        {
            if (index >= 0 && index < buildOrder.Count) pendingLoad = buildOrder[index];
            else Debug.LogError("Scene with build index " + index + " couldn't be loaded");
        }

        static void Load()
        {
            string name = pendingLoad;
            pendingLoad = null;
            foreach (GameObject go in objects.ToArray()) Remove(go);
            routines.Clear();
            // A scene's build index is the order in which it was first loaded. Unity takes indices
            // from the build settings. So LoadScene(int) here reaches only scenes loaded before,
            // and any name loads, with an unregistered one giving an empty scene where Unity would
            // log an error.
            if (!buildOrder.Contains(name)) buildOrder.Add(name);
            activeScene = new Scene(name, buildOrder.IndexOf(name));
            if (scenes.TryGetValue(name, out Action build)) build();
        }

        internal static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, null, map);
            copy.name = source.name + "(Clone)";
            // The copy is always active here. In Unity, a copy of an inactive original stays
            // inactive.
            copy.SetActive(true);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // References into the copied hierarchy point at the copies.
            foreach (Component c in map.Values.OfType<Component>())
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object v && map.TryGetValue(v, out Object m)) f.SetValue(c, m);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.SetParent(parent);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.Copy();
                k.destroyed = false;
                k.Copied();
                copy.Attach(k);
                map[c] = k;
            }
            foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform, map);
            return copy;
        }

        // SendMessage: every MonoBehaviour of an active object with a method of that name.
        internal static void SendMessage(GameObject go, string methodName, object value, bool hasValue, bool upwards)
        {
            bool received = false;
            for (Transform t = go.transform; t != null; t = upwards ? t.parent : null)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    MethodInfo m = Find(b.GetType(), methodName);
                    if (m == null) continue;
                    received = true;
                    if (Call(b, m, value, hasValue) is IEnumerator e) b.StartCoroutine(e);
                }
            }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        static void Call(MonoBehaviour b, string name)
        {
            MethodInfo m = Find(b.GetType(), name);
            if (m != null && Call(b, m, null, false) is IEnumerator e) b.StartCoroutine(e);
        }

        // A parameter gets the value sent or, when none was sent, its default. Exceptions are logged.
        internal static object Call(MonoBehaviour b, MethodInfo m, object value, bool hasValue)
        {
            object[] args = null;
            ParameterInfo[] ps = m.GetParameters();
            if (ps.Length == 1)
            {
                Type type = ps[0].ParameterType;
                object arg = hasValue ? value : ps[0].HasDefaultValue ? ps[0].DefaultValue : null;
                if (arg == null) arg = type.IsValueType ? Activator.CreateInstance(type) : null;
                else if (!type.IsInstanceOfType(arg)) arg = Convert.ChangeType(arg, type);
                args = new[] { arg };
            }
            try
            {
                return m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return null;
            }
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal string method;
        internal double due;
        internal float rate;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Here this is plain deltaTime. Unity's smoothDeltaTime is smoothed over recent frames.
        /// </summary>
        public static float smoothDeltaTime => deltaTime;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();

        /// <summary>
        /// Returns the host's value at once, the same as GetAxisRaw. Unity's GetAxis eases keyboard
        /// input toward its target over several frames.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetMouseButtonDown(int button) => down.Contains("mouse " + button);

        /// <summary>Host: the value that GetAxis and GetAxisRaw return until set again.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        /// <summary>Host: a button or key that is down during the next frame.</summary>
        public static void Press(string buttonOrKey) => pressed.Add(buttonOrKey);
        /// <summary>Host: a mouse button that is down during the next frame.</summary>
        public static void Click(int button) => pressed.Add("mouse " + button);

        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            pressed.Clear();
        }

        internal static void EndFrame() => down.Clear();

        internal static void Reset()
        {
            axes.Clear();
            pressed.Clear();
            down.Clear();
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;
        public static void LoadLevel(string name) => Engine.LoadScene(name);
        public static void LoadLevel(int index) => Engine.LoadScene(index);
        /// <summary>
        /// Saves the prefs and raises quitting, but doesn't end the process as Unity's player does.
        /// The host has to stop its own loop when quitting fires.
        /// </summary>
        public static void Quit() { PlayerPrefs.Save(); quitting?.Invoke(); }

        internal static void Reset() => quitting = null;
    }

    /// <summary>Saved values, kept in memory; Save writes them to PlayerPrefs.txt in the current folder.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FileName))
                        foreach (string[] kv in File.ReadAllLines(FileName).Select(l => l.Split('=')))
                            values[kv[0]] = int.Parse(kv[1]);
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void DeleteAll() => Values.Clear();
        public static void Save() => File.WriteAllLines(FileName, Values.Select(kv => kv.Key + "=" + kv.Value));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
        public static Scene GetActiveScene() => Engine.activeScene;
    }
}
