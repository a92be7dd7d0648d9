// Stand-in for the Unity engine's components, values and platform services (UnityEngine): a plain
// holder of the state that the scripts set and read, written from the game's calls, not the engine.
// Members marked "stand-in's own" are for the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        internal static int frameCount;
        // One frame is 1/60 s.
        public static float deltaTime => 1f / 60;
        internal static double now => frameCount / 60.0;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>The pointer; set by the host (stand-in's own setter), in world units.</summary>
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;

        /// <summary>Stand-in's own: holds or releases a key until the host says otherwise.</summary>
        public static void Hold(KeyCode key, bool down = true)
        {
            if (down) held.Add(key); else held.Remove(key);
        }

        /// <summary>Stand-in's own: sets an axis until the end of the next frame.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame()
        {
            before = new HashSet<KeyCode>(held);
            axes.Clear();
        }

        internal static void Reset()
        {
            held.Clear();
            before.Clear();
            axes.Clear();
            mousePosition = default;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Application
    {
        /// <summary>Stand-in's own: set by Quit, which ends the host's loop.</summary>
        public static bool quit;
        // The phone's code paths run.
        public static bool isEditor => false;

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName; }
        }

        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);

        public static void Quit()
        {
            quit = true;
            Console.WriteLine("[quit]");
        }
    }

    public static class ScreenCapture
    {
        static readonly byte[] blank = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");

        // Writes a blank placeholder image; a bare file name lands under persistentDataPath.
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, filename), blank);
        }
    }

    public class AndroidJavaObject
    {
        /// <summary>Stand-in's own: every call made on the phone's Java, with its arguments.</summary>
        public static readonly List<string> calls = new List<string>();
        readonly string described;
        readonly List<string> made = new List<string>();

        public AndroidJavaObject(string className, params object[] args)
        {
            described = className;
        }

        public T Call<T>(string methodName, params object[] args) => Result<T>(methodName, args);
        public void Call(string methodName, params object[] args) => Result<object>(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Result<T>(methodName, args);
        public T GetStatic<T>(string fieldName) => Result<T>(fieldName, null);

        // A call is kept on this object and in calls; an object that it returns stands for the
        // call's result, and a string names the static field.
        T Result<T>(string member, object[] args)
        {
            string call = args == null ? member : member + "(" + string.Join(", ", args) + ")";
            made.Add(call);
            calls.Add(described + "." + call);
            if (typeof(T) == typeof(string)) return (T)(object)(described + "." + member);
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(described + "." + call) : default;
        }

        public override string ToString() => made.Count == 0 ? described : described + " {" + string.Join("; ", made) + "}";
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public sealed class HideInInspector : Attribute
    {
    }

    // The host makes these (stand-in's own constructors) as blank placeholders with a name.
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Texture : Object
    {
    }

    public struct WebCamDevice
    {
        public string name { get; }
        public bool isFrontFacing { get; }

        /// <summary>Stand-in's own: a camera of the phone, for the host.</summary>
        public WebCamDevice(string name, bool isFrontFacing)
        {
            this.name = name;
            this.isFrontFacing = isFrontFacing;
        }
    }

    public class WebCamTexture : Texture
    {
        /// <summary>The phone's cameras; the setter is the stand-in's own.</summary>
        public static WebCamDevice[] devices = new WebCamDevice[0];
        /// <summary>Stand-in's own: how many cameras are on.</summary>
        public static int playingCount;
        public bool isPlaying { get; private set; }

        // Named after its device.
        public WebCamTexture(string deviceName)
        {
            name = deviceName;
        }

        public void Play()
        {
            if (!isPlaying) playingCount++;
            isPlaying = true;
        }

        public void Stop()
        {
            if (isPlaying) playingCount--;
            isPlaying = false;
        }
    }

    public class Camera : Behaviour
    {
        public float aspect;
        public static Camera main => GameObject.All.FirstOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy)?.GetComponent<Camera>();
        // The stand-in has no screen: the pointer is in world units.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class SpriteMask : Behaviour
    {
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
    }

    public class Animator : Behaviour
    {
        public string state;
        public float normalizedTime;

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
            this.normalizedTime = normalizedTime;
        }

        public void Rebind()
        {
            state = null;
            normalizedTime = 0;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => isPlaying = true;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        static readonly Dictionary<object, Action> scenes = new Dictionary<object, Action>();
        internal static object pending;

        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => pending = sceneName;
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) => pending = sceneBuildIndex;

        /// <summary>Stand-in's own: the host registers how a scene is built, by name or build index.</summary>
        public static void Register(object nameOrIndex, Action build) => scenes[nameOrIndex] = build;

        // At the end of the frame: every root object that DontDestroyOnLoad does not keep goes,
        // and the scene is built.
        internal static void LoadPending()
        {
            var scene = pending;
            pending = null;
            if (scene == null) return;
            if (!scenes.TryGetValue(scene, out var build))
            {
                Debug.Log("Scene '" + scene + "' couldn't be loaded");
                return;
            }
            foreach (var g in GameObject.all.Where(g => g.transform.parent is null && !g.kept).ToList()) g.Remove();
            build();
        }
    }
}
