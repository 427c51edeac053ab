// Stand-in for the Unity engine's player loop: scenes built by a builder that the host registers,
// the messages sent by name (Awake, OnEnable, Start, Update, LateUpdate and the ones the host sends),
// Invoke timers, coroutines and the end-of-frame scene load. An exception in a message, an Invoke or
// a coroutine is logged and ends only that call, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The length of one frame that Run steps by, in unscaled seconds.</summary>
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static int? pendingLoad;
        static int frame;

        public static int loadedLevel { get; private set; } = -1;
        public static string sceneName => scenes[loadedLevel].name;
        /// <summary>Set by Application.Quit: the host ends.</summary>
        public static bool quitting { get; internal set; }

        class Timer { public MonoBehaviour owner; public string method; public float due, rate; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public string name; public int frame; public float until; public bool realtime, endOfFrame; }

        /// <summary>Adds a scene in build order; its builder makes the objects and fills their fields.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>Every object of the loaded scene, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed);

        internal static void LoadLater(string name) =>
            pendingLoad = scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));

        internal static void LoadLater(int index) => pendingLoad = index;

        /// <summary>Destroys the loaded scene and builds another: objects made inactive, filled, then woken.</summary>
        public static void Load(int index)
        {
            foreach (var go in objects)
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.Clear();
            timers.Clear();
            routines.Clear();
            pendingLoad = null;
            loadedLevel = index;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            foreach (var go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (var b in go.components.OfType<MonoBehaviour>().ToArray()) Wake(b);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled) Call(b, "OnEnable");
        }

        /// <summary>Runs frames for that many unscaled seconds.</summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds - FrameTime / 2; t += FrameTime) Frame();
        }

        public static void Frame()
        {
            frame++;
            Time.realtimeSinceStartup += FrameTime;
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var all = Behaviours();
            foreach (var b in all)
                if (!b.started && !b.destroyed && b.isActiveAndEnabled)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (var b in all) if (b.started && !b.destroyed && b.isActiveAndEnabled) Call(b, "Update");
            RunTimers();
            RunRoutines(false);
            foreach (var b in all) if (b.started && !b.destroyed && b.isActiveAndEnabled) Call(b, "LateUpdate");
            RunRoutines(true);
            if (pendingLoad is int index) Load(index);
        }

        static MonoBehaviour[] Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        /// <summary>Sends a message to the behaviours of an active object, as a trigger or collision does.</summary>
        public static void Send(GameObject go, string message, object argument)
        {
            if (!go.activeInHierarchy) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToArray()) Call(b, message, argument);
        }

        /// <summary>Sends a message to every behaviour of the scene's active objects.</summary>
        public static void Broadcast(string message)
        {
            foreach (var b in Behaviours()) if (b.gameObject.activeInHierarchy) Call(b, message);
        }

        /// <summary>Calls a method by name, private ones too; an exception is logged and ends only this call.</summary>
        internal static object Call(MonoBehaviour b, string name, object argument = null)
        {
            var method = Method(b.GetType(), name, argument == null ? 0 : 1);
            if (method == null) return null;
            try
            {
                return method.Invoke(b, argument == null ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        static MethodInfo Method(Type type, string name, int arguments)
        {
            if (methods.TryGetValue((type, name, arguments), out var found)) return found;
            for (var t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments);
            return methods[(type, name, arguments)] = found;
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float rate) =>
            timers.Add(new Timer { owner = owner, method = method, due = Time.time + time, rate = rate });

        internal static void Cancel(MonoBehaviour owner, string method) =>
            timers.RemoveAll(t => t.owner == owner && t.method == method);

        static void RunTimers()
        {
            foreach (var t in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToArray())
            {
                if (!timers.Contains(t)) continue;
                if (t.rate < 0) timers.Remove(t);
                else t.due += t.rate;
                if (!t.owner.destroyed) Call(t.owner, t.method);
            }
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator body, string name = null)
        {
            if (body == null) return null;
            var routine = new Routine { owner = owner, body = body, name = name };
            if (Step(routine)) routines.Add(routine);
            return new Coroutine();
        }

        internal static void Stop(MonoBehaviour owner, string name) =>
            routines.RemoveAll(r => r.owner == owner && r.name == name);

        static void RunRoutines(bool endOfFrame)
        {
            foreach (var r in routines.ToArray())
            {
                bool ready = r.endOfFrame ? endOfFrame
                    : !endOfFrame && r.frame < frame && (r.realtime ? Time.realtimeSinceStartup : Time.time) >= r.until;
                if (!ready) continue;
                if (r.owner.destroyed || !Step(r)) routines.Remove(r);
            }
        }

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return false;
            }
            r.frame = frame;
            r.endOfFrame = r.body.Current is WaitForEndOfFrame;
            r.realtime = r.body.Current is WaitForSecondsRealtime;
            r.until = r.body.Current switch
            {
                WaitForSeconds w => Time.time + w.seconds,
                WaitForSecondsRealtime w => Time.realtimeSinceStartup + w.seconds,
                _ => 0
            };
            return true;
        }
    }
}
