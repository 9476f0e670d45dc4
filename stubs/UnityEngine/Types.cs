// Stand-in for the Unity engine (UnityEngine): value types, math, time, screen, input,
// application, resources, textures, audio and animator state. No renderer or device: pixels stay
// blank, sounds are recorded, URLs are logged.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color magenta { get { return new Color(1, 0, 1); } }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    /// <summary>Kept as Euler angles: the game only sets rotations and tweens them.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
    }

    public static class Mathf
    {
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// NextDouble is below 1, so max itself is never returned. Unity's float Range can return
        /// max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        public static float value { get { return (float)random.NextDouble(); } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.LogSink(message == null ? "Null" : message.ToString()); }
        public static void LogWarning(object message) { Engine.LogSink("Warning: " + message); }
    }

    public static class Time
    {
        public static float timeSinceLevelLoad { get { return (float)(Engine.Now - Engine.levelLoadTime); } }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// These sizes are fixed starting values that only SetResolution changes. Unity reports the
        /// device's real screen size.
        /// </summary>
        public static int width = 600;
        public static int height = 1024;
        public static int sleepTimeout;

        public static void SetResolution(int w, int h, bool fullscreen)
        {
            width = w;
            height = h;
        }
    }

    public enum RuntimePlatform { Android }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Engine.IsHeld(key); }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// This is a fixed string, where Unity reports the device's operating system.
        /// </summary>
        public static string operatingSystem { get { return "Android OS (stand-in)"; } }
    }

    public static class Application
    {
        /// <summary>
        /// This is always Android here, whatever machine runs the code. Unity reports the platform
        /// the player is running on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static string loadedLevelName { get { return Engine.activeScene; } }

        public static void LoadLevel(string name) { Engine.RequestScene(name); }

        /// <summary>No browser or mail app here: the URL is logged.</summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        public static void Quit() { Engine.Quit(); }
    }

    /// <summary>Kept in memory, written to the file named by PLAYERPREFS_PATH on Save and at quit.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string path
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH");
                if (!string.IsNullOrEmpty(p)) return p;
                return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ticklegame", "playerprefs.json");
            }
        }

        static Dictionary<string, string> store
        {
            get
            {
                if (values == null) Reload();
                return values;
            }
        }

        internal static void Reload()
        {
            values = System.IO.File.Exists(path)
                ? System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(System.IO.File.ReadAllText(path))
                : new Dictionary<string, string>();
        }

        public static string GetString(string key, string defaultValue)
        {
            string v;
            return store.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void SetString(string key, string value) { store[key] = value; }
        public static bool HasKey(string key) { return store.ContainsKey(key); }
        public static void DeleteKey(string key) { store.Remove(key); }
        public static void DeleteAll() { store.Clear(); }

        public static void Save()
        {
            string dir = System.IO.Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir)) System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(path, System.Text.Json.JsonSerializer.Serialize(store));
        }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Engine.LoadPrefab(path); }

        /// <summary>Missing art: any "Images/..." sprite is a blank placeholder.</summary>
        public static T Load<T>(string path) where T : Object
        {
            // Any path at all gives a new, empty Sprite named after the path, so this never
            // returns null. Unity returns null when no asset exists at the path.
            if (typeof(T) == typeof(Sprite)) return (T)(Object)new Sprite { name = path };
            return (T)Load(path);
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>No renderer: the pixels stay blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }
    }

    public class Sprite : Object
    {
        /// <summary>
        /// The texture, rect, pivot and pixelsPerUnit arguments are all dropped, and the sprite
        /// returned is blank. Unity builds the sprite from that region of the texture.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite(); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return new Sprite(); }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>No speaker: Play records what plays.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public AudioClip lastPlayed;
        public int playCount;

        public void Play()
        {
            lastPlayed = clip;
            playCount++;
        }
    }

    /// <summary>A store of the animator's parameters.</summary>
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }
    }

    /// <summary>No pointer: buttons drawn in OnGUI are never pressed.</summary>
    public static class GUI
    {
        public static Color color = Color.white;

        public static bool Button(Rect position, string text) { return false; }
    }

    public static class WWW
    {
        public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }

        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
    }
}
