// Stand-in for the Unity engine (a host program, not rebuilt): time, logging, application,
// player prefs (kept in a file), resources (read from Assets/Resources beside the program; missing
// art is a blank placeholder), screen and input, and the attributes the project uses.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static partial class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Unlike Unity, where they ignore timeScale, unscaledDeltaTime and unscaledTime here
        /// return the scaled deltaTime and time, so a timeScale of 0 freezes them too.
        /// </summary>
        public static float unscaledDeltaTime { get { return deltaTime; } }
        public static float unscaledTime { get { return time; } }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float dt)
        {
            deltaTime = dt * timeScale;
            time += deltaTime;
            frameCount++;
        }
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    /// <summary>Logs go to the console's error stream, so standard output keeps the display's lines.</summary>
    public static partial class Debug
    {
        static void Write(LogType type, object message)
        {
            var text = message?.ToString() ?? "Null";
            Console.Error.WriteLine((type == LogType.Log ? "" : "[" + type + "] ") + text);
            Application.RaiseLog(text, type);
        }

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
        /// <summary>
        /// DrawLine draws nothing in this stub; in Unity it draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    /// <summary>The game runs as in the editor's play mode: paths are relative to the working folder.</summary>
    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string text, LogType type) { logMessageReceived?.Invoke(text, "", type); }

        /// <summary>
        /// These are fixed whatever the machine: isEditor and isPlaying are always true and
        /// platform is always LinuxEditor, where Unity reports where the game really runs.
        /// </summary>
        public static bool isEditor { get { return true; } }
        public static bool isPlaying { get { return true; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxEditor; } }

        /// <summary>The version the player was built with: the Version property of the main assembly's build.</summary>
        public static string version
        {
            get
            {
                var asm = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "Assembly-CSharp");
                var v = asm?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? "";
                return v.Split('+')[0];
            }
        }

        /// <summary>Shipped with the program, beside it.</summary>
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "Assets", "StreamingAssets"); } }
        public static string persistentDataPath { get { return Path.Combine(Directory.GetCurrentDirectory(), "PlayerData"); } }

        /// <summary>There is no browser here: the address is printed.</summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            // In Unity, Quit does nothing in the editor; here it still prints and sets
            // EngineLoop.Quitting, even though isEditor is true.
            EngineLoop.Quitting = true;
        }
    }

    /// <summary>Kept in PlayerPrefs.json under the persistent data folder, written on each change.</summary>
    public static partial class PlayerPrefs
    {
        static Dictionary<string, string> s_Values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = File.Exists(FilePath)
                        ? Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
                        : new Dictionary<string, string>();
                }
                return s_Values;
            }
        }

        /// <summary>Forgets the values held in memory, so that they are read from the file again.</summary>
        public static void Reload() { s_Values = null; }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out var v) ? v : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Values.TryGetValue(key, out var v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : defaultValue; }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; Save(); }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(); Save(); }
        public static void SetFloat(string key, float value) { Values[key] = value.ToString(System.Globalization.CultureInfo.InvariantCulture); Save(); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, Newtonsoft.Json.JsonConvert.SerializeObject(Values, Newtonsoft.Json.Formatting.Indented));
        }
    }

    /// <summary>Reads from the Assets/Resources folder copied beside the program. Prefabs, which
    /// are art this project lacks, come from builders that the start registers; any other asset
    /// (sprites, audio) is a blank placeholder.</summary>
    public static partial class Resources
    {
        static readonly Dictionary<string, Func<string, GameObject>> s_PrefabBuilders = new Dictionary<string, Func<string, GameObject>>();
        static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();
        static GameObject s_PrefabRoot;

        public static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Assets", "Resources"); } }

        /// <summary>Registers how the placeholder prefab for a path (or a folder ending in '/') is made.</summary>
        public static void RegisterPrefab(string pathOrFolder, Func<string, GameObject> build) { s_PrefabBuilders[pathOrFolder] = build; }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type type)
        {
            // With the type Object, any file of that name comes back as a TextAsset of its raw
            // bytes before a prefab is tried, whereas Unity returns the asset as its own type,
            // such as a prefab or a texture.
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                var file = FindFile(path);
                if (file != null) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
                if (type == typeof(TextAsset)) return null;
            }
            if (type == typeof(GameObject) || type == typeof(Object)) return LoadPrefab(path);
            if (type == typeof(Sprite)) return new Sprite { name = Path.GetFileName(path) };
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var o = (Object)Activator.CreateInstance(type);
                o.name = Path.GetFileName(path);
                return o;
            }
            return null;
        }

        static string FindFile(string path)
        {
            var dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            var baseName = Path.GetFileName(path);
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == baseName);
        }

        static GameObject LoadPrefab(string path)
        {
            if (s_Prefabs.TryGetValue(path, out var cached) && cached != null) return cached;
            Func<string, GameObject> build = null;
            if (!s_PrefabBuilders.TryGetValue(path, out build))
            {
                var folder = s_PrefabBuilders.Keys.Where(k => k.EndsWith("/") && path.StartsWith(k)).OrderByDescending(k => k.Length).FirstOrDefault();
                if (folder != null) build = s_PrefabBuilders[folder];
            }
            if (build == null) return null;
            // Unlike Unity's prefab assets, these prefabs are scene objects; keeping them under an
            // inactive root that survives scene loads stops their components from waking or
            // updating and from being removed on a load.
            if (s_PrefabRoot == null)
            {
                s_PrefabRoot = new GameObject("[Prefabs]");
                s_PrefabRoot.SetActive(false);
                Object.DontDestroyOnLoad(s_PrefabRoot);
            }
            GameObject prefab = null;
            EngineLoop.BuildScene(() =>
            {
                prefab = build(path);
                prefab.transform.SetParent(s_PrefabRoot.transform, false);
            });
            s_Prefabs[path] = prefab;
            return prefab;
        }
    }

    public partial class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset() : this(new byte[0]) { }

        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? "")) { }

        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public string text
        {
            get
            {
                var s = Encoding.UTF8.GetString(m_Bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public byte[] bytes { get { return m_Bytes; } }
    }

    public static partial class Screen
    {
        /// <summary>
        /// Width and height can be set here and start at 1080 by 1920; in Unity they are read-only
        /// and give the real window size.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Space = 32,
        Alpha0 = 48,
        A = 97,
        S = 115,
        Delete = 127,
        LeftControl = 306
    }

    /// <summary>Input comes from the touch-screen stand-in: a tap presses the finger at a point
    /// for one frame.</summary>
    public static partial class Input
    {
        internal static Vector3 s_Position;
        internal static int s_DownFrame = -1, s_UpFrame = -1;
        internal static bool s_Held;

        public static Vector3 mousePosition { get { return s_Position; } }

        /// <summary>
        /// Only button 0 is ever down in this stub, where Unity also reports the other mouse
        /// buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && (s_Held || s_DownFrame == Time.frameCount); }

        public static bool GetMouseButtonDown(int button) { return button == 0 && s_DownFrame == Time.frameCount; }

        public static bool GetMouseButtonUp(int button) { return button == 0 && s_UpFrame == Time.frameCount; }

        /// <summary>
        /// Keys and axes are never pressed in this stub: GetKeyDown and GetKey give false and
        /// GetAxis gives 0 for any name, where Unity reads the keyboard and its input axes.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return false; }

        public static bool GetKey(KeyCode key) { return false; }

        public static float GetAxis(string axisName) { return 0f; }
    }

    public static partial class SystemInfo
    {
        /// <summary>One id per working folder, kept beside the player prefs.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                var file = Path.Combine(Application.persistentDataPath, "DeviceId.txt");
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Application.persistentDataPath);
                    File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                }
                return File.ReadAllText(file).Trim();
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class HideInInspector : Attribute { }

    /// <summary>
    /// These attributes keep none of their arguments, unlike Unity's Header, Tooltip, Space and
    /// Range attributes, which hold them in fields such as header, tooltip, height, min and max.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute { public ContextMenu(string itemName) { } }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
