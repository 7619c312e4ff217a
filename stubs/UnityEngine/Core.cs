// Stand-in for the engine's services that src/ calls: math types, time, logging, the data folder,
// PlayerPrefs, input and physics for the pointer, renderers, sounds, effects, colliders and GUILayout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
        public static float Distance(Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            double len = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            double half = angle * Math.PI / 360.0;
            double s = Math.Sin(half) / len;
            return new Quaternion((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos(half));
        }

        /// <summary>Unity's order: z first, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
        }

        public Vector3 eulerAngles
        {
            get
            {
                double m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
                double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
                double m12 = 2 * (y * z - w * x), m00 = 1 - 2 * (y * y + z * z), m20 = 2 * (x * z - w * y);
                double sx = Math.Max(-1, Math.Min(1, -m12));
                double ex, ey, ez;
                if (Math.Abs(sx) > 0.99999)
                {
                    ex = Math.Asin(sx); ey = Math.Atan2(-m20, m00); ez = 0;
                }
                else
                {
                    ex = Math.Asin(sx); ey = Math.Atan2(m02, m22); ez = Math.Atan2(m10, m11);
                }
                return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
            }
        }

        static float Wrap(double radians)
        {
            double d = radians * 180.0 / Math.PI;
            d %= 360.0;
            if (d < 0) d += 360.0;
            if (d > 360.0 - 1e-4 || d == 0) d = 0;
            return (float)d;
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
            double wa, wb;
            if (dot > 0.9995) { wa = 1 - t; wb = t; }
            else
            {
                double theta = Math.Acos(dot), sin = Math.Sin(theta);
                wa = Math.Sin((1 - t) * theta) / sin; wb = Math.Sin(t * theta) / sin;
            }
            Quaternion q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
            double n = Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion((float)(q.x / n), (float)(q.y / n), (float)(q.z / n), (float)(q.w / n));
        }

        /// <summary>
        /// In this stub equality compares each component exactly, unlike Unity, where == treats two
        /// quaternions as equal when their dot product is very close to 1.
        /// </summary>
        public static bool operator ==(Quaternion a, Quaternion b) { return a.x == b.x && a.y == b.y && a.z == b.z && a.w == b.w; }
        public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }
        public override bool Equals(object o) { return o is Quaternion q && q == this; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode() ^ w.GetHashCode(); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Clamp01(float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
    }

    public static class Random
    {
        internal static System.Random rng = new System.Random();
        static Random() { EngineHost.Resetting += () => rng = new System.Random(); }
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed here at one thirtieth of a second, unlike Unity, where deltaTime is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime = 1f / 30f;
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            string s = message == null ? "Null" : message.ToString();
            lock (EngineHost.Log) EngineHost.Log.Add(s);
            Console.Out.WriteLine(s);
        }
        public static void LogError(object message)
        {
            string s = message == null ? "Null" : message.ToString();
            lock (EngineHost.Log) { EngineHost.Log.Add(s); EngineHost.ErrorCount++; }
            Console.Error.WriteLine(s);
        }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public static class Application
    {
        /// <summary>The variable that points the data folder (save file, PlayerPrefs) elsewhere.</summary>
        public const string DataFolderVariable = "GAME_DATA_DIR";

        public static string persistentDataPath
        {
            get
            {
                // Here the folder comes from an environment variable or a fixed local folder, and
                // is created on read; Unity derives the path from the company and product names.
                string dir = Environment.GetEnvironmentVariable(DataFolderVariable);
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "tarot-pyramid");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static RuntimePlatform platform
        {
            get
            {
                // On macOS this stub reports the editor and on other systems a player, whatever is
                // running, unlike Unity, which reports the real runtime.
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXEditor;
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }

        /// <summary>
        /// Only logs the address here; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
    }

    /// <summary>Keys kept in a file under the data folder, one "key=value" line each.</summary>
    public static class PlayerPrefs
    {
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            if (!File.Exists(FilePath)) return keys;
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) keys[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
            }
            return keys;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> keys = Read();
            keys[key] = value ?? "";
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> k in keys) lines.Add(Uri.EscapeDataString(k.Key) + "=" + Uri.EscapeDataString(k.Value));
            File.WriteAllLines(FilePath, lines);
        }

        public static string GetString(string key, string defaultValue)
        {
            return Read().TryGetValue(key, out string v) ? v : defaultValue;
        }
    }

    public class Renderer : Component
    {
        Material instance;
        public Material sharedMaterial = new Material();
        public Material material
        {
            // On first access this stub copies only the shader and the name, unlike Unity, which
            // clones the whole shared material.
            get { if (instance == null) instance = new Material { shader = sharedMaterial.shader, name = sharedMaterial.name }; return instance; }
            set { instance = value; }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider?.gameObject; } }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in EngineHost.FindAll<Camera>(false)) if (c.tag == "MainCamera") return c;
                return null;
            }
        }
        /// <summary>
        /// The screen position is ignored here: the ray always starts at the camera and points
        /// forward, unlike Unity, which casts through the given point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, Vector3.forward); }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform { get { return collider?.transform; } }
    }

    /// <summary>The pointer is the host's: it is over the object that the last click named.</summary>
    public static class Input
    {
        /// <summary>
        /// Always zero in this stub, unlike Unity, which gives the pointer's screen position.
        /// </summary>
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && EngineHost.mouseDown; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            // The ray is ignored here: the hit is the collider of the object the host points at,
            // if that object is active, not what Unity's physics would hit.
            GameObject g = EngineHost.Pointer;
            if (g == null || !g.activeInHierarchy) return false;
            hit.collider = g.GetComponent<Collider>();
            return hit.collider != null;
        }
    }

    /// <summary>Records the frame's labels and buttons; a button that the host pressed returns true once.</summary>
    public static class GUILayout
    {
        static readonly List<string> building = new List<string>();
        static readonly HashSet<string> pressed = new HashSet<string>();
        public static List<string> Screen = new List<string>();

        internal static void Reset() { building.Clear(); pressed.Clear(); Screen = new List<string>(); }
        internal static void BeginFrame() { building.Clear(); }
        internal static void EndFrame() { Screen = new List<string>(building); }

        public static void Press(string text) { pressed.Add(text); }
        public static void Label(string text) { building.Add("label: " + text); }
        public static bool Button(string text)
        {
            building.Add("button: " + text);
            return pressed.Remove(text);
        }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
    }
}
