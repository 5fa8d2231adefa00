// Stand-in for the Unity engine (UnityEngine), which no registry serves: only the members that
// the game, the example and the tests call. No rendering, physics or sound device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Here only a GameObject is marked destroyed, and at once. Destroying a component does
        /// nothing, while Unity removes it, and Unity destroys objects at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.destroyed = true;
            }
        }

        /// <summary>
        /// Unity clones the original with all its components. Here the copy is a new GameObject
        /// with only the name, a Transform and the given place, and any T other than GameObject
        /// gives null.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy as T;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Console.WriteLine(message);

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
    }

    public class ScriptableObject : Object
    {
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal bool destroyed;
        private bool active = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.gameObjects.Add(this);
        }

        /// <summary>The live, active object of that name in the scene, else null.</summary>
        public static GameObject Find(string name) => Engine.gameObjects.FirstOrDefault(o => o.name == name && o.Runs);

        public bool activeSelf => active;

        /// <summary>
        /// Unity runs OnEnable or OnDisable when this changes the state. Here only the flag
        /// changes.
        /// </summary>
        public void SetActive(bool value) => active = value;

        internal bool Runs => active && !destroyed;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// Unity runs Awake at once for a component added to an active object. Here a MonoBehaviour
        /// gets Awake and Start only from Engine.Load.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.Add(behaviour);
            }
            return component;
        }

        /// <summary>
        /// Unity logs an error when no component has the method. Here the call is silently skipped.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (destroyed)
            {
                return;
            }
            foreach (var component in components.ToArray())
            {
                Engine.Call(component, methodName, value == null ? Array.Empty<object>() : new[] { value });
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void Set(float newX, float newY, float newZ)
        {
            x = newX;
            y = newY;
            z = newZ;
        }
    }

    public struct Vector3Int : IEquatable<Vector3Int>
    {
        public int x, y, z;

        public Vector3Int(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void Set(int newX, int newY, int newZ)
        {
            x = newX;
            y = newY;
            z = newZ;
        }

        public static bool operator ==(Vector3Int a, Vector3Int b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3Int a, Vector3Int b) => !(a == b);
        public bool Equals(Vector3Int other) => this == other;
        public override bool Equals(object other) => other is Vector3Int v && this == v;
        public override int GetHashCode() => HashCode.Combine(x, y, z);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static float Floor(float f) => (float)Math.Floor(f);
        public static int CeilToInt(float f) => (int)Math.Ceiling(f);
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    /// <summary>Kept from one run to the next in a text file beside the running program, a
    /// "key value" line per float: read on first use, written by SetFloat, emptied by DeleteAll.</summary>
    public static class PlayerPrefs
    {
        private static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        private static Dictionary<string, float> floats;

        private static Dictionary<string, float> Floats => floats ??= File.Exists(path)
            ? File.ReadLines(path).Select(line => line.Split(' '))
                .ToDictionary(words => words[0], words => float.Parse(words[1], CultureInfo.InvariantCulture))
            : new Dictionary<string, float>();

        public static bool HasKey(string key) => Floats.ContainsKey(key);
        public static float GetFloat(string key) => Floats.TryGetValue(key, out var value) ? value : 0f;

        public static void SetFloat(string key, float value)
        {
            Floats[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Floats.Clear();
            Save();
        }

        private static void Save() =>
            File.WriteAllLines(path, Floats.Select(pair => pair.Key + " " + pair.Value.ToString(CultureInfo.InvariantCulture)));
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Unity ends the player. Here only the quitting event fires, and the calling code carries
        /// on.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    public class Sprite : Object
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, whereas Unity's turns false once a non-looping clip
        /// finishes.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>
    /// The frame loop of the stand-in: Awake and Start once on load, then frames of 0.02 s scaled
    /// time, each running Update on every live behaviour in the order they were added, then the
    /// Invoke calls that are due.
    /// </summary>
    public static class Engine
    {
        public const float FrameSeconds = 0.02f;
        internal static List<GameObject> gameObjects = new List<GameObject>();
        private static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        private static double time;

        /// <summary>Starts an empty scene: the objects made after this call belong to it.</summary>
        public static void NewScene()
        {
            gameObjects = new List<GameObject>();
            behaviours = new List<MonoBehaviour>();
            invokes = new List<(MonoBehaviour, string, double)>();
            time = 0;
            Time.timeScale = 1f;
            Time.deltaTime = 0f;
        }

        internal static void Add(MonoBehaviour behaviour) => behaviours.Add(behaviour);

        internal static void Invoke(MonoBehaviour target, string methodName, float seconds) => invokes.Add((target, methodName, time + seconds));

        public static void Load()
        {
            foreach (var behaviour in behaviours.ToArray())
            {
                Call(behaviour, "Awake");
            }
            foreach (var behaviour in behaviours.ToArray())
            {
                Call(behaviour, "Start");
            }
        }

        public static void Frame()
        {
            Time.deltaTime = FrameSeconds * Time.timeScale;
            time += Time.deltaTime;
            foreach (var behaviour in behaviours.ToArray())
            {
                if (behaviour.gameObject.Runs)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var call in invokes.ToArray())
            {
                if (time + 1e-4 >= call.due)
                {
                    invokes.Remove(call);
                    if (!call.target.gameObject.destroyed)
                    {
                        Call(call.target, call.method);
                    }
                }
            }
        }

        internal static void Call(Component target, string methodName, params object[] arguments)
        {
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == arguments.Length);
            try
            {
                method?.Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
