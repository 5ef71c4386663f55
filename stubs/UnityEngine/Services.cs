// Stand-in for Unity's engine services: Debug, Application, Screen, SystemInfo, Input, PlayerPrefs, RenderSettings (values set by the host).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception,
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public class Debug
    {
        class Logger : ILogger
        {
            public bool logEnabled { get; set; } = true;
        }

        static readonly Logger s_logger = new Logger();

        public static ILogger logger => s_logger;

        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);

        /// <summary>
        /// Draws nothing here, unlike Unity, which shows the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

        static void Write(LogType type, object message)
        {
            if (!s_logger.logEnabled) return;
            string text = message?.ToString() ?? "Null";
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            if (Application.listening) Application.RaiseLog(text, Environment.StackTrace, type);
        }

        // An exception the stand-in caught in a game method (Unity logs it and goes on); always printed.
        internal static void Exception(Exception e)
        {
            Console.Error.WriteLine("Exception: " + e);
            if (s_logger.logEnabled) Application.RaiseLog(e.GetType().Name + ": " + e.Message, e.StackTrace ?? "", LogType.Exception);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    // Paths, version and platform are settings the host assigns before the first frame.
    public class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        /// <summary>
        /// These are settable, with fixed defaults, in this stub; in Unity they are read-only
        /// values of the running player.
        /// </summary>
        public static string dataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Data");
        public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
        public static string streamingAssetsPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "Data", "StreamingAssets");
        public static string version { get; set; } = "1.0";
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;

        // Ends the loop: the host stops ticking when Engine.quitRequested is set (OnApplicationQuit runs at the frame end).
        public static void Quit() => Engine.quitRequested = true;

        /// <summary>
        /// Only prints the URL; Unity opens it in the browser or in the app that handles it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);

        /// <summary>
        /// Writes no file in this stub, unlike Unity, which saves a PNG of the screen.
        /// </summary>
        public static void CaptureScreenshot(string filename) { }

        internal static bool listening => logMessageReceived != null;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            try
            {
                logMessageReceived?.Invoke(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Exception in a log handler: " + e);
            }
        }
    }

    public class Screen
    {
        /// <summary>
        /// Settable fixed sizes here; Unity reports the actual screen or window size and makes
        /// these read-only.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; }
    }

    public class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public class SystemInfo
    {
        /// <summary>
        /// A fixed string here, unlike Unity, which reports an identifier for the device.
        /// </summary>
        public static string deviceUniqueIdentifier { get; set; } = "stand-in-device";
    }

    public enum FogMode
    {
        Linear = 1,
        Exponential = 2,
        ExponentialSquared = 3,
    }

    public class RenderSettings
    {
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static float fogDensity { get; set; }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Space = 32,
        A = 97,
        D = 100,
        F = 102,
        S = 115,
        W = 119,
    }

    // Keys, mouse and axes are set by the host between frames; Down/Up are the changes since the last frame.
    public class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> heldThisFrame = new HashSet<KeyCode>();
        static readonly bool[] buttons = new bool[3];
        static readonly bool[] buttonsLastFrame = new bool[3];
        static readonly bool[] buttonsThisFrame = new bool[3];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else held.Remove(key);
        }

        public static void SetMouseButton(int button, bool down) => buttons[button] = down;

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static bool GetKey(KeyCode key) => heldThisFrame.Contains(key);
        public static bool GetKeyDown(KeyCode key) => heldThisFrame.Contains(key) && !heldLastFrame.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !heldThisFrame.Contains(key) && heldLastFrame.Contains(key);
        public static bool GetMouseButtonDown(int button) => buttonsThisFrame[button] && !buttonsLastFrame[button];
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        internal static void BeginFrame()
        {
            heldThisFrame.Clear();
            heldThisFrame.UnionWith(held);
            Array.Copy(buttons, buttonsThisFrame, buttons.Length);
        }

        internal static void EndFrame()
        {
            heldLastFrame.Clear();
            heldLastFrame.UnionWith(heldThisFrame);
            Array.Copy(buttonsThisFrame, buttonsLastFrame, buttons.Length);
        }
    }

    // Kept in a file under Application.persistentDataPath, written on every change.
    public class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null && loadedFrom == FilePath) return values;
                values = new Dictionary<string, string>();
                loadedFrom = FilePath;
                if (File.Exists(loadedFrom))
                    foreach (string line in File.ReadAllLines(loadedFrom, Encoding.UTF8))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        public static string GetString(string key) => Values.TryGetValue(key, out string v) ? v : "";

        public static int GetInt(string key) => Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;

        public static void SetString(string key, string value) => Set(key, value ?? "");

        public static void SetInt(string key, int value) => Set(key, value.ToString());

        static void Set(string key, string value)
        {
            Values[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            var sb = new StringBuilder();
            foreach (var kv in values) sb.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
            // Rewrites the whole file on each set, whereas Unity writes PlayerPrefs to disk on
            // Save or on quit.
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");

        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
}
