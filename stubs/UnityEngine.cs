// Stand-in for the Unity engine, not Unity itself: only the members these scripts call, written
// from their callers, plus Host, the part of the engine that runs a scene's frames.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        internal bool started;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            Host.Schedule(this, methodName, time, -1);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            Host.invokes.RemoveAll(i => i.target == this && i.name == methodName);
        }
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; } = new Transform();
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get; private set; } = true;

        /// <summary>Adds the component and runs its Awake, as Unity does on adding.</summary>
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            Host.components.Add(component);
            // Awake runs here even when this object is inactive; Unity defers the Awake of a
            // component on an inactive object until the object is first activated.
            Host.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>Runs OnEnable on the components when the object becomes active.</summary>
        public void SetActive(bool value)
        {
            bool was = activeSelf;
            activeSelf = value;
            // Deactivating calls nothing here; Unity calls OnDisable on the components when an
            // active object is deactivated.
            if (value && !was)
            {
                foreach (Component c in components.ToArray())
                {
                    Host.Call(c, "OnEnable");
                }
            }
        }
    }

    /// <summary>
    /// The host's part: runs frames of a scene's components and their invokes. Not Unity's API.
    /// </summary>
    public static class Host
    {
        internal class Pending
        {
            public MonoBehaviour target;
            public string name;
            public float due;
            public float rate;
        }

        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Pending> invokes = new List<Pending>();

        /// <summary>
        /// One frame of the given length: game time advances by seconds x Time.timeScale, Start
        /// runs before a component's first Update, Update runs on the components of active
        /// objects in the order they were added, then the invokes that are due fire in the order
        /// they were made.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (Component c in components.ToArray())
            {
                if (c.gameObject.activeSelf && !c.started)
                {
                    c.started = true;
                    Call(c, "Start");
                }
            }
            foreach (Component c in components.ToArray())
            {
                if (c.gameObject.activeSelf)
                {
                    Call(c, "Update");
                }
            }
            Pending due;
            while ((due = invokes.Find(i => i.due <= Time.time)) != null)
            {
                if (due.rate < 0)
                {
                    invokes.Remove(due);
                }
                else
                {
                    due.due += due.rate;
                }
                Call(due.target, due.name);
            }
        }

        /// <summary>Forgets every object, invoke, saved pref and touch, and sets time back to 0.</summary>
        public static void Reset()
        {
            components.Clear();
            invokes.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Input.touches = new Touch[0];
            Advertisements.Advertisement.Reset();
        }

        internal static void Schedule(MonoBehaviour target, string name, float time, float rate)
        {
            invokes.Add(new Pending { target = target, name = name, due = Time.time + time, rate = rate });
        }

        internal static void Call(object target, string name)
        {
            MethodInfo method = target.GetType().GetMethod(name,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                // A method name that is not found is skipped in silence here; Unity's Invoke logs
                // an error for a name it cannot call.
                method?.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception thrown by Start, Update or an invoke leaves Host.Frame here and
                // ends the frame; Unity logs it and goes on with the other components.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 eulerAngles
        {
            // Returns the angles exactly as they were set; Unity's Transform.eulerAngles gives
            // them normalised to the range 0 to 360 degrees.
            get { return rotation.eulerAngles; }
            set { rotation.eulerAngles = value; }
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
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

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    /// <summary>A plain rotation that keeps the euler angles it stands for.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b) : this(r, g, b, 1) { }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        /// <summary>
        /// Yellow is pure (1, 1, 0) here; Unity's Color.yellow is (1, 0.92, 0.016, 1).
        /// </summary>
        public static Color yellow { get { return new Color(1, 1, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color red { get { return new Color(1, 0, 0); } }
    }

    public class Material { }

    public class AudioSource : Component
    {
        /// <summary>How often Play was called: there is no sound here.</summary>
        public int plays;

        public void Play()
        {
            plays++;
        }
    }

    /// <summary>
    /// Keeps parameters and the current state's tag. There is no animation controller here: the
    /// host sets stateTag.
    /// </summary>
    public class Animator : Component
    {
        readonly Dictionary<string, int> parameters = new Dictionary<string, int>();
        public float speed = 1;
        public bool applyRootMotion;
        public string stateTag = "";

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public int GetInteger(string name)
        {
            int value;
            return parameters.TryGetValue(name, out value) ? value : 0;
        }

        public void Rebind()
        {
            parameters.Clear();
            stateTag = "";
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(stateTag);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string tag;

        public AnimatorStateInfo(string tag)
        {
            this.tag = tag;
        }

        public bool IsTag(string tag)
        {
            return this.tag == tag;
        }
    }

    /// <summary>Saved values, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return strings.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            strings[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
            strings.Clear();
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so max is never returned here; Unity's float Range
            // includes max.
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Set by the host.</summary>
    public static class Screen
    {
        /// <summary>
        /// Writable here so the host can size the screen; Unity's Screen.width and Screen.height
        /// are read-only.
        /// </summary>
        public static int width;
        public static int height;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>Set by the host each frame.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
    }

    public static class Application
    {
        /// <summary>The last address asked for: there is no browser here.</summary>
        public static string openedURL;

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("open " + url);
        }
    }
}
