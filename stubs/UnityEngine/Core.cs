// Stand-in for Unity: math and data types, attributes, Time, Debug, Application, PlayerPrefs and
// Input. A Quaternion holds its Euler angles; PlayerPrefs live in PlayerPrefs.txt in the working
// directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        /// <summary>
        /// Prints every digit of the float components, unlike Unity, which rounds them to a fixed
        /// number of decimals.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity { get { return default(Quaternion); } }

        internal static Quaternion Euler(Vector3 v)
        {
            Func<float, float> wrap = a => (a % 360 + 360) % 360;
            return new Quaternion { eulerAngles = new Vector3(wrap(v.x), wrap(v.y), wrap(v.z)) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red { get { return new Color(1, 0, 0); } }
    }

    public struct Matrix4x4 { }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }

        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Range(-1, 1), Range(-1, 1), Range(-1, 1)); while (v.magnitude > 1);
                return v;
            }
        }
    }

    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }

    // One frame is 0.02 s of real time.
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
    }

    public enum LogType { Log, Exception }

    public static class Debug
    {
        public static void Log(object message) { Write(message?.ToString() ?? "Null", LogType.Log); }
        /// <summary>
        /// Draws nothing in this stub; in Unity the line shows in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

        internal static void Write(string message, LogType type)
        {
            Console.WriteLine(message);
            Application.Raise(message, type);
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>
        /// Passes an empty stack trace, unlike Unity, which gives the stack trace of the message.
        /// </summary>
        internal static void Raise(string message, LogType type) { logMessageReceived?.Invoke(message, "", type); }
        public static void LoadLevel(string name) { Engine.Load(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.LoadAsync(name); }
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        // One line a key: the key, a tab, the value.
        static Dictionary<string, string> Values
        {
            get
            {
                return values ?? (values = File.Exists(FileName)
                    ? File.ReadAllLines(FileName).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
                    : new Dictionary<string, string>());
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static void SetString(string key, string value) { Values[key] = value; }
        public static void DeleteAll() { Values.Clear(); }

        // Writes the file; the host saves too when the program ends, as Unity does on quit.
        public static void Save() { File.WriteAllLines(FileName, Values.Select(p => p.Key + "\t" + p.Value)); }
    }

    public enum KeyCode { None, H }

    // The host sets input for one frame.
    public static class Input
    {
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// A button name that was not pressed gives false here, even an unknown one; Unity throws
        /// for a button not set up in the Input Manager.
        /// </summary>
        public static bool GetButtonDown(string buttonName) { return buttons.Contains(buttonName); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        /// <summary>
        /// Any axis with no value this frame gives 0, even one Unity would not know; Unity throws
        /// an ArgumentException for an axis not set up in the Input Manager.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

        internal static void Clear()
        {
            buttons.Clear();
            keys.Clear();
            axes.Clear();
        }
    }
}
