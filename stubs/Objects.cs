// Stand-in for the Unity engine (UnityEngine), not the engine: objects, components, messages by
// name, coroutines and frames, written from the game's calls. It draws nothing and runs no physics
// or sound; it holds the state that the scripts set and read. Members marked "stand-in's own" are
// for the host (the example and the tests) and are not Unity's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj)
        {
            if (obj is GameObject g) g.Remove();
            else if (obj is Component c && !c.destroyed) { c.destroyed = true; c.gameObject.components.Remove(c); }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Stand-in's own: every live object, active or not, for the host.</summary>
        public static IReadOnlyList<GameObject> All => all;
        /// <summary>Stand-in's own: the object's components, for the host.</summary>
        public IReadOnlyList<Component> Components => components;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        // Finds active objects only; an object under an inactive parent is inactive.
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public void SetActive(bool value) => activeSelf = value;

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                received |= b.Message(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + methodName + " has no receiver on " + name + "!");
        }

        internal void Remove()
        {
            if (destroyed) return;
            foreach (var child in transform.children.ToList()) child.gameObject.Remove();
            transform.parent = null;
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        // Positions compose by translation only: a plain stand-in, with no parent scale or rotation.
        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform is null ? value : value - parentTransform.position;
        }

        // Keeps the world position, as Unity does when a parent is set.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        /// <summary>Rotates about the axis by an angle in radians.</summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            eulerAngles = eulerAngles + axis * (angle * 57.29578f);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool Live => this != null && gameObject.activeInHierarchy;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            c.Step();
            return c;
        }

        // Calls a method by name, public or private, as Unity sends a message; an IEnumerator
        // result runs as a coroutine. An exception is printed and the game goes on, as in Unity.
        internal bool Message(string method, object value)
        {
            var key = (GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
            if (m == null) return false;
            var ps = m.GetParameters();
            try
            {
                object arg = ps.Length == 0 || value == null || ps[0].ParameterType.IsInstanceOfType(value)
                    ? value : Convert.ChangeType(value, ps[0].ParameterType, CultureInfo.InvariantCulture);
                var result = m.Invoke(this, ps.Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine) StartCoroutine(routine);
            }
            catch (Exception e)
            {
                Host.Error(e);
            }
            return true;
        }
    }

    public sealed class Coroutine
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        object wait;
        int frame;
        double wakeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Step()
        {
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Host.Error(e); more = false; }
            running.Remove(this);
            if (!more) return;
            wait = routine.Current;
            frame = Time.frameCount;
            wakeAt = Time.now + (wait is WaitForSeconds w ? w.seconds : wait is WaitForSecondsRealtime r ? r.seconds : 0);
            running.Add(this);
        }

        // A coroutine resumes in a later frame than the one it yielded in, but WaitForEndOfFrame,
        // which resumes at the end of the frame; it ends with its script or object.
        internal static void Resume(bool endOfFrame)
        {
            foreach (var c in running.ToList())
            {
                if (c.owner == null) { running.Remove(c); continue; }
                if (!running.Contains(c) || (c.wait is WaitForEndOfFrame) != endOfFrame) continue;
                if (!endOfFrame && (c.frame == Time.frameCount || Time.now < c.wakeAt - 1e-4
                    || c.wait is WaitUntil u && !u.predicate())) continue;
                c.Step();
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) => seconds = time;
    }

    public sealed class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
    }

    public sealed class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// Stand-in's own: what the engine's player does for the host: run a frame, clear everything.
    /// </summary>
    public static class Host
    {
        /// <summary>Exceptions that scripts threw and the stand-in printed, as Unity logs them.</summary>
        public static int errors;

        // One frame: Awake and Start of new scripts, Update, coroutines, tweens, the end of the
        // frame, then a pending scene load.
        public static void RunFrame()
        {
            Time.frameCount++;
            var scripts = GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in scripts)
                if (!b.awoken && b.Live) { b.awoken = true; b.Message("Awake", null); }
            foreach (var b in scripts)
                if (b.awoken && !b.started && b.enabled && b.Live) { b.started = true; b.Message("Start", null); }
            foreach (var b in scripts)
                if (b.started && b.enabled && b.Live) b.Message("Update", null);
            Coroutine.Resume(false);
            iTween.Advance(Time.deltaTime);
            Coroutine.Resume(true);
            Input.EndFrame();
            SceneManagement.SceneManager.LoadPending();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !Application.quit; i++) RunFrame();
        }

        public static void Reset()
        {
            foreach (var g in GameObject.all.ToList()) g.Remove();
            Coroutine.running.Clear();
            iTween.running.Clear();
            SceneManagement.SceneManager.pending = null;
            PlayerPrefs.values.Clear();
            Input.Reset();
            Time.frameCount = 0;
            Application.quit = false;
            ralsanix.DorbeVan.banner = null;
            ralsanix.DorbeVan.adsShown = 0;
            WebCamTexture.devices = new WebCamDevice[0];
            WebCamTexture.playingCount = 0;
            AndroidJavaObject.calls.Clear();
            errors = 0;
        }

        internal static void Error(Exception e)
        {
            errors++;
            if (e is TargetInvocationException t) e = t.InnerException;
            Console.WriteLine("[error] " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim());
        }
    }
}
