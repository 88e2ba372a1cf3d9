// Stand-in for the Unity player loop, which is not rebuilt: scenes by build index, frames of
// 0.02 s game time, Invoke, coroutines and box contacts, plus the engine's static services
// (Time, Screen, Input, Debug, Application, PlayerPrefs) that src/ and the player use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's side of the engine, which the player drives.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> toWake = new List<MonoBehaviour>();
        internal static int building;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Tuple<AsyncOperation, int, bool>> loads = new List<Tuple<AsyncOperation, int, bool>>();
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double clock;
        static int frame;

        public static bool quitting { get; internal set; }

        /// <summary>Back to an empty world at time 0, with no scenes registered.</summary>
        public static void Reset()
        {
            Unload();
            scenes.Clear();
            loads.Clear();
            clock = 0;
            frame = 0;
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            quitting = false;
            Input.Set(null);
        }

        public static void RegisterScene(int index, Action build) { scenes[index] = build; }

        /// <summary>An object that stays out of the scene until Instantiate copies it in.</summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name) { prefab = true };
        }

        /// <summary>The active objects, in creation order.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(go => go.activeInHierarchy).ToList(); } }

        public static GameObject Find(string name) { return Objects.LastOrDefault(go => go.name == name); }

        /// <summary>Runs frames for that much game time (at a time scale of 1).</summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.02f) && !quitting; i++) Frame();
        }

        /// <summary>One step: Start, FixedUpdate and contacts, Update, Invoke, coroutines, LateUpdate, OnGUI.</summary>
        public static void Frame()
        {
            // A command runs between frames, as an event in the last frame's Update would: what it
            // destroyed is gone before this frame's physics.
            RemoveDestroyed();
            frame++;
            // Unlike Unity, where deltaTime is the measured length of a frame, every frame here
            // lasts exactly 0.02 × timeScale, and at time scale 0 frames still run while time
            // stands still.
            Time.deltaTime = 0.02f * Time.timeScale;
            clock += Time.deltaTime;
            Time.time = (float)clock;
            foreach (var mb in Scripts())
                if (!mb.started && mb.live)
                {
                    mb.started = true;
                    var routine = CallResult(mb, "Start");
                    if (routine != null) StartCoroutine(mb, routine);
                }
            // FixedUpdate runs once per frame and not at all at time scale 0, where Unity runs it
            // as many times as its fixed timestep fits.
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                Contacts();
            }
            Each("Update");
            foreach (var due in invokes.Where(i => i.Item3 <= Time.time + 1e-4f).ToList())
            {
                invokes.Remove(due);
                if (!due.Item1.destroyed) Call(due.Item1, due.Item2, null);
            }
            foreach (var r in routines.ToList())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame != frame && r.Ready() && !r.Step()) routines.Remove(r);
            }
            Each("LateUpdate");
            GUI.Clear();
            Each("OnGUI");
            RemoveDestroyed();
            foreach (var load in loads.ToList())
            {
                // Progress rises 0.25 a frame, not with real loading as in Unity: a load asked for
                // during a frame's Update reaches 1 at the end of the third frame after it, and
                // the scene is built then.
                load.Item1.progress = Math.Min(1f, load.Item1.progress + 0.25f);
                if (load.Item1.progress < 1f) continue;
                loads.Remove(load);
                if (!load.Item3) Unload();
                Build(load.Item2);
                load.Item1.isDone = true;
            }
            // Input is cleared after every frame, whereas in Unity a key stays held while it is
            // pressed.
            Input.Set(null);
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Each(string message)
        {
            foreach (var mb in Scripts())
                if (mb.started && mb.live && !mb.destroyed) Call(mb, message, null);
        }

        internal static void Load(int index, AsyncOperation async, bool additive)
        {
            if (async != null) { loads.Add(Tuple.Create(async, index, additive)); return; }
            Unload();
            Build(index);
        }

        static void Build(int index)
        {
            building++;
            try { scenes[index](); }
            finally { EndBuild(); }
        }

        /// <summary>Scripts made while a scene or a copy was being built wake now, in creation order.</summary>
        internal static void EndBuild()
        {
            if (--building > 0) return;
            var pending = toWake.ToList();
            toWake.Clear();
            foreach (var mb in pending) mb.Wake();
        }

        static void Unload()
        {
            foreach (var go in objects)
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.Clear();
            toDestroy.Clear();
            invokes.Clear();
            routines.Clear();
            touching.Clear();
        }

        internal static void Destroy(Object obj)
        {
            if (!toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void RemoveDestroyed()
        {
            foreach (var obj in toDestroy.ToList()) Remove(obj);
            toDestroy.Clear();
        }

        static void Remove(Object obj)
        {
            var go = obj as GameObject;
            if (go == null)
            {
                var c = (Component)obj;
                if (c is MonoBehaviour) ((MonoBehaviour)c).Sleep();
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            if (go.destroyed) return;
            if (go.activeInHierarchy) go.Activate(false);
            if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
            MarkDestroyed(go);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (var c in go.components) c.destroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(Tuple.Create(owner, method, Time.time + delay));
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Routine { owner = owner, it = routine };
            if (r.Step()) routines.Add(r);
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator it;
            public int frame;
            float until;

            public bool Ready()
            {
                object wait = it.Current;
                if (wait is WaitForSeconds) return Time.time + 1e-4f >= until;
                if (wait is AsyncOperation) return ((AsyncOperation)wait).isDone;
                // No real-time clock runs the frames, so a frame waits for its download.
                if (wait is WWW) ((WWW)wait).Wait();
                return true;
            }

            public bool Step()
            {
                frame = Engine.frame;
                try
                {
                    if (!it.MoveNext()) return false;
                }
                catch (Exception e)
                {
                    // As in Unity, the error is logged and the coroutine ends.
                    Debug.LogError(e.GetType().Name + ": " + e.Message + " in " + owner.GetType().Name);
                    return false;
                }
                if (it.Current is WaitForSeconds) until = Time.time + ((WaitForSeconds)it.Current).seconds;
                return true;
            }
        }

        /// <summary>
        /// The physics engine is not rebuilt; this is all of it. Box colliders of active objects are
        /// paired where at least one side has a Rigidbody (on it or above it); a pair that starts to
        /// overlap gets OnTriggerEnter (then OnTriggerStay while it overlaps) where either side is a
        /// trigger, otherwise OnCollisionEnter. Both sides are told. Nothing falls.
        /// </summary>
        static void Contacts()
        {
            var colliders = objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Collider>()).ToList();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if ((ra == null && rb == null) || ra == rb || !a.bounds.Intersects(b.bounds)) continue;
                    var pair = Tuple.Create(a, b);
                    now.Add(pair);
                    // Unlike Unity, no OnTriggerExit, OnCollisionStay or OnCollisionExit is ever
                    // sent.
                    bool entering = !touching.Contains(pair);
                    if (a.isTrigger || b.isTrigger)
                    {
                        if (entering) Tell(a, b, "OnTriggerEnter", b, a);
                        Tell(a, b, "OnTriggerStay", b, a);
                    }
                    else if (entering)
                        Tell(a, b, "OnCollisionEnter", new Collision { gameObject = b.gameObject }, new Collision { gameObject = a.gameObject });
                }
            touching = now;
        }

        static void Tell(Collider a, Collider b, string message, object toA, object toB)
        {
            if (a.gameObject.activeInHierarchy) a.gameObject.SendMessage(message, toA, SendMessageOptions.DontRequireReceiver);
            if (b.gameObject.activeInHierarchy) b.gameObject.SendMessage(message, toB, SendMessageOptions.DontRequireReceiver);
        }

        static MethodInfo Method(Type type, string name)
        {
            var key = (type, name);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[key] = m;
        }

        /// <summary>Calls a script's method by name, with the value turned into its parameter's type; false if there is none.</summary>
        internal static bool Call(MonoBehaviour target, string name, object value)
        {
            var m = Method(target.GetType(), name);
            if (m == null) return false;
            Invoke(target, m, value);
            return true;
        }

        static IEnumerator CallResult(MonoBehaviour target, string name)
        {
            var m = Method(target.GetType(), name);
            return m == null ? null : Invoke(target, m, null) as IEnumerator;
        }

        static object Invoke(MonoBehaviour target, MethodInfo m, object value)
        {
            var ps = m.GetParameters();
            object[] args = new object[0];
            if (ps.Length == 1)
                args = new[] { value == null || ps[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, ps[0].ParameterType, CultureInfo.InvariantCulture) };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + m.Name);
                return null;
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; }
    }

    /// <summary>The player sets its size.</summary>
    public static class Screen
    {
        /// <summary>
        /// Plain writable fields, where Unity's Screen.width and Screen.height are read-only.
        /// </summary>
        public static int width;
        public static int height;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    /// <summary>Keys and touches that the player sets for one frame.</summary>
    public static class Input
    {
        static string key;
        static Touch[] current = new Touch[0];

        public static void Set(string heldKey, params Touch[] heldTouches)
        {
            key = heldKey;
            current = heldTouches ?? new Touch[0];
        }

        public static bool GetKey(string name) { return key == name; }
        public static Touch[] touches { get { return current; } }
        public static int touchCount { get { return current.Length; } }
        public static Touch GetTouch(int index) { return current[index]; }
    }

    public static class Debug
    {
        /// <summary>
        /// Logs go to standard output, mixed with the player's own lines.
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public static class Application
    {
        /// <summary>Replaces every loaded scene with this one at once.</summary>
        public static void LoadLevel(int index) { Engine.Load(index, null, false); }

        /// <summary>Replaces the loaded scenes on a later frame.</summary>
        public static AsyncOperation LoadLevelAsync(int index) { var op = new AsyncOperation(); Engine.Load(index, op, false); return op; }

        /// <summary>Adds the scene beside those loaded, on a later frame.</summary>
        public static AsyncOperation LoadLevelAdditiveAsync(int index) { var op = new AsyncOperation(); Engine.Load(index, op, true); return op; }

        /// <summary>
        /// Only prints the address; no browser opens as it would in Unity.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL: " + url); }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            PlayerPrefs.Save();
            Engine.quitting = true;
        }
    }

    /// <summary>Held in memory; read from and written by Save to PlayerPrefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Only ints and floats are kept, one tab-separated line each in a text file in the working
        /// folder, not in Unity's per-platform store.
        /// </summary>
        const string File = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (System.IO.File.Exists(File))
                    foreach (var line in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                        values[line[0]] = line[1] == "int" ? (object)int.Parse(line[2], CultureInfo.InvariantCulture) : float.Parse(line[2], CultureInfo.InvariantCulture);
                return values;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void DeleteAll() { values = new Dictionary<string, object>(); }

        public static void Save()
        {
            System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }
    }
}
