// Stand-in for the plain parts of the Unity engine that the game's scripts call: time, logging, the
// application, saved preferences, screen and cursor, gizmos, sound, animators, physics bodies and
// colliders, renderers, canvases, particles, textures and the Android bridge. No clip plays, nothing
// renders and no physics runs: each part keeps the state the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using StbImageWriteSharp;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Only the exception's type name and message are printed here, while Unity's LogException
        /// also writes the stack trace.
        /// </summary>
        public static void LogException(Exception exception) => Console.WriteLine($"{exception.GetType().Name}: {exception.Message}");
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        static NetworkReachability? reachability;

        /// <summary>
        /// This is fixed at true in the stub, while Unity gives true only when running inside its
        /// editor.
        /// </summary>
        public static bool isEditor => true;
        public static int loadedLevel => Engine.loadedLevel;

        public static string persistentDataPath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "FarmGame");

        /// <summary>Whether this machine has a network interface up, unless set.</summary>
        public static NetworkReachability internetReachability
        {
            get => reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
            set => reachability = value;
        }

        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.LoadLater(name);
        public static void LoadLevel(int index) => Engine.LoadLater(index);

        public static void OpenURL(string url) => Console.WriteLine("Open " + url);

        public static void Quit()
        {
            Engine.Broadcast("OnApplicationQuit");
            Engine.quitting = true;
        }
    }

    /// <summary>Saved values, kept for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static IEnumerable<KeyValuePair<string, object>> All => values.OrderBy(v => v.Key, StringComparer.Ordinal);

        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 640 by 360 in this stub, while Unity reports the real screen or
        /// window size.
        /// </summary>
        public static int width => 640;
        public static int height => 360;
    }

    public enum CursorLockMode { None, Locked, Confined }

    public static class Cursor
    {
        public static CursorLockMode lockState;
    }

    public static class Gizmos
    {
        public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine($"Gizmo line {from} to {to}");
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, since no clip runs out here, unlike Unity, where it
        /// turns false when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) => name == state;
    }

    /// <summary>No clip plays, so it stays in its default state; its parameters keep what is set.</summary>
    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v;
        public void SetTrigger(string name) => parameters[name] = true;
        /// <summary>
        /// The layer index is ignored, and the state is always the default one.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = "New State" };

        internal override Component Copy() => new Animator();
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class RectTransform : Component
    {
    }

    public class Canvas : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true;
    }

    public class Sprite : Object
    {
    }

    /// <summary>The renderer stands in, so a read gives a blank picture; the PNG encoding is real.</summary>
    public class Texture2D : Object
    {
        readonly int width, height;
        readonly byte[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new byte[width * height * 4];
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
            // The source rectangle and destination are ignored and only the alpha bytes are set,
            // so the picture is opaque black. Unity copies the screen's pixels instead.
            for (int i = 3; i < pixels.Length; i += 4) pixels[i] = 255;
        }

        /// <summary>
        /// This does nothing here, while Unity uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply()
        {
        }

        public byte[] EncodeToPNG()
        {
            using var stream = new MemoryStream();
            new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlueAlpha, stream);
            return stream.ToArray();
        }
    }

    /// <summary>A device API: the calls do nothing here.</summary>
    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args) => default;
        public T GetStatic<T>(string fieldName) => default;
        public T CallStatic<T>(string methodName, params object[] args) => default;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
