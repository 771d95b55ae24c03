// Stand-in for the Unity engine: not Unity. Values, statics and services that src/ calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public record struct Rect(float x, float y, float width, float height)
    {
        public Vector2 position
        {
            get { return new Vector2(x, y); }
        }

        public Vector2 size
        {
            get { return new Vector2(width, height); }
        }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 min
        {
            get { return new Vector3(center.x - size.x / 2, center.y - size.y / 2, center.z - size.z / 2); }
        }

        public Vector3 max
        {
            get { return new Vector3(center.x + size.x / 2, center.y + size.y / 2, center.z + size.z / 2); }
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1, 1, 1, 1); }
        }

        public static Color yellow
        {
            get { return new Color(1, 0.92f, 0.016f, 1); }
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            if (value < min)
            {
                return min;
            }
            return value > max ? max : value;
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static int frameCount;
    }

    public enum KeyCode
    {
        Return, Space, UpArrow, DownArrow, RightArrow, LeftArrow, RightShift, LeftShift, F2, F3, F5, F6, F7, F11
    }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        internal static float scroll;
        internal static bool mouseDown;
        internal static bool mouseHeld;

        public static string inputString { get; internal set; } = "";

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            // Every axis but the scroll wheel reads 0 here; Unity reads configured axes such as
            // Horizontal and throws for a name that is not set up.
            return axisName == "Mouse ScrollWheel" ? scroll : 0f;
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only the left button is modelled; Unity also reports the right and middle buttons.
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseHeld;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum TouchScreenKeyboardType
    {
        Default, NumberPad
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1920 by 1080 screen whose safe area is the whole of it; Unity reports the real
        /// display and its insets.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
        public static int sleepTimeout;

        public static Rect safeArea
        {
            get { return new Rect(0, 0, width, height); }
        }
    }

    /// <summary>Paths follow the setting GAME_DATA (default Assets in the working directory).</summary>
    public static class Application
    {
        public static string version = "1.0";

        public static string dataPath
        {
            get
            {
                string data = Environment.GetEnvironmentVariable("GAME_DATA");
                return Path.GetFullPath(string.IsNullOrEmpty(data) ? "Assets" : data).TrimEnd('/');
            }
        }

        public static string persistentDataPath
        {
            get { return Path.Combine(Path.GetDirectoryName(dataPath), "persistent"); }
        }

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            // Only prints the URL; Unity hands it to the system to open.
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>Kept in PlayerPrefs.json beside the data folder.</summary>
    public static class PlayerPrefs
    {
        static string file
        {
            get { return Path.Combine(Path.GetDirectoryName(Application.dataPath), "PlayerPrefs.json"); }
        }

        static Dictionary<string, string> load()
        {
            return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
        }

        static void save(Dictionary<string, string> prefs)
        {
            File.WriteAllText(file, JsonSerializer.Serialize(prefs));
        }

        public static string GetString(string key)
        {
            return load().TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = load();
            prefs[key] = value;
            save(prefs);
        }

        public static void DeleteKey(string key)
        {
            Dictionary<string, string> prefs = load();
            prefs.Remove(key);
            save(prefs);
        }

        public static void DeleteAll()
        {
            save(new Dictionary<string, string>());
        }
    }

    public static class SystemInfo
    {
        public static string deviceModel
        {
            get { return Environment.MachineName; }
        }

        public static string deviceUniqueIdentifier
        {
            get { return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant(); }
        }

        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message ?? "Null");
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message ?? "Null");
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Fields are included and public properties are still used, so properties are written and
        /// read too; Unity's JsonUtility uses only public fields and those marked SerializeField,
        /// never properties.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal float seconds;

        public WaitForSecondsRealtime(float time)
        {
            seconds = time;
        }
    }

    public class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
    }

    public class Texture2D : Object
    {
        public Texture2D(int width, int height)
        {
        }
    }

    public class TextAsset : Object
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // Works as an unrotated orthographic camera, 2 * orthographicSize / Screen.height
            // world units per pixel: size 5 at height 1080 puts screen x 1060 at 100 * 0.00926,
            // about 0.93 right of the camera; Unity also applies rotation and perspective.
            float unit = 2 * orthographicSize / Screen.height;
            return new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unit, transform.position.y + (position.y - Screen.height / 2f) * unit, position.z);
        }
    }

    public class SpriteRenderer : Component
    {
        public Bounds bounds;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
