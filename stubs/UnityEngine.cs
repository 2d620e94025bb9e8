// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the
// game's scripts call, written from those calls, plus Engine, through which a host loads a scene and
// runs its frames. There is no physics and no rendering: the host or a test sends the trigger
// messages and pointer calls that the engine's physics and event system would send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's part that a host drives: the loaded scene, its frames and the messages Awake,
    /// Start and Update.
    /// </summary>
    public static class Engine
    {
        static readonly List<GameObject> roots = new List<GameObject>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>
        /// Replaces the scene with these root objects and sends Awake to what is active in them.
        /// </summary>
        public static void Load(params GameObject[] scene)
        {
            roots.Clear();
            roots.AddRange(scene);
            foreach (GameObject root in scene)
            {
                Wake(root);
            }
        }

        /// <summary>
        /// Every object of the scene that is not destroyed, in scene order.
        /// </summary>
        public static IEnumerable<GameObject> Objects()
        {
            return roots.ToList().SelectMany(root => root.Tree());
        }

        /// <summary>
        /// Runs one frame of step seconds: Update (after Start, the first time) to every enabled
        /// behaviour that was active in the hierarchy when the frame began and still is.
        /// </summary>
        public static void Frame(float step)
        {
            Time.deltaTime = step * Time.timeScale;
            Time.frameCount++;
            List<MonoBehaviour> running = Objects().Where(o => o.activeInHierarchy)
                .SelectMany(o => o.Components.OfType<MonoBehaviour>()).Where(b => b.enabled && b.awake).ToList();
            foreach (MonoBehaviour behaviour in running)
            {
                if (behaviour == null || !behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                Call(behaviour, "Update");
            }
            Input.EndFrame();
        }

        internal static bool Contains(GameObject root)
        {
            return roots.Contains(root);
        }

        /// <summary>
        /// Sends Awake to each behaviour not yet awake under go, once go is active in the scene.
        /// </summary>
        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy || !go.InScene)
            {
                return;
            }
            foreach (GameObject o in go.Tree().Where(o => o.activeInHierarchy).ToList())
            {
                foreach (MonoBehaviour behaviour in o.Components.OfType<MonoBehaviour>().ToList())
                {
                    if (!behaviour.awake)
                    {
                        behaviour.awake = true;
                        Call(behaviour, "Awake");
                    }
                }
            }
        }

        /// <summary>
        /// Calls the method of that name on target, private ones too, if it has one.
        /// </summary>
        internal static void Call(object target, string name, params object[] args)
        {
            var key = (target.GetType(), name, args.Length);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                for (Type type = target.GetType(); method == null && type != null; type = type.BaseType)
                {
                    method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
                }
                methods[key] = method;
            }
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// A destroyed object compares equal to null, as in Unity.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        static bool IsNull(Object o)
        {
            return o is null || o.destroyed;
        }

        /// <summary>
        /// Marks obj destroyed: a GameObject with its components and children, or one component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                foreach (GameObject o in go.Tree().ToList())
                {
                    o.destroyed = true;
                    o.Components.ForEach(c => c.destroyed = true);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Component component)
            {
                component.destroyed = true;
                component.gameObject.Components.Remove(component);
            }
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Instantiate(original, original.transform.localPosition, original.transform.rotation, parent, false);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return Instantiate(original, position, rotation, parent, true);
        }

        static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent, bool inWorld)
        {
            GameObject copy = original.Clone(parent, original.name + "(Clone)");
            if (inWorld)
            {
                copy.transform.position = position;
            }
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        bool active = true;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            Components.Add(new Transform { gameObject = this });
        }

        public GameObject() : this("New Game Object")
        {
        }

        public Transform transform => (Transform)Components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        internal bool InScene
        {
            get
            {
                Transform root = transform;
                while (root.parent is not null)
                {
                    root = root.parent;
                }
                return Engine.Contains(root.gameObject);
            }
        }

        /// <summary>
        /// Activating an object in the scene sends Awake to what wakes up with it.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                Engine.Wake(this);
            }
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            Components.Add(component);
            Engine.Wake(this);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on each component of this object.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in Components.ToList())
            {
                Engine.Call(component, methodName, value);
            }
        }

        internal IEnumerable<GameObject> Tree()
        {
            if (destroyed)
            {
                yield break;
            }
            yield return this;
            foreach (Transform child in transform.children.ToList())
            {
                foreach (GameObject o in child.gameObject.Tree())
                {
                    yield return o;
                }
            }
        }

        internal GameObject Clone(Transform parent, string cloneName)
        {
            GameObject copy = new GameObject(cloneName) { tag = tag, active = active };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.eulerAngles = transform.eulerAngles;
            foreach (Component component in Components.Skip(1))
            {
                copy.Components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone(copy.transform, child.gameObject.name);
            }
            copy.transform.Attach(parent);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour behaviour)
            {
                behaviour.awake = false;
                behaviour.started = false;
            }
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;
    }

    /// <summary>
    /// Position only: rotation and eulerAngles are kept but turn nothing, since nothing is drawn.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 eulerAngles { get; set; }

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform is null ? value : value - parentTransform.position;
        }

        /// <summary>
        /// Setting the parent keeps the world position, and wakes the object if that puts it in
        /// the scene.
        /// </summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                Attach(value);
                position = world;
                Engine.Wake(gameObject);
            }
        }

        public int childCount => children.Count;

        public void Translate(Vector3 translation)
        {
            position += translation;
        }

        internal void Attach(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

        public override string ToString() => "(" + x + ", " + y + ")";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1E-05f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return a + (b - a) * t;
        }

        /// <summary>
        /// Turns the direction of a toward that of b by the fraction t of the angle between them,
        /// and blends the lengths linearly.
        /// </summary>
        public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            float lengthA = a.magnitude, lengthB = b.magnitude;
            float angle = lengthA * lengthB > 0 ? (float)Math.Acos(Math.Clamp(Dot(a / lengthA, b / lengthB), -1, 1)) : 0;
            float sin = (float)Math.Sin(angle);
            if (sin < 1E-05f)
            {
                return Lerp(a, b, t);
            }
            Vector3 direction = a / lengthA * ((float)Math.Sin((1 - t) * angle) / sin) + b / lengthB * ((float)Math.Sin(t * angle) / sin);
            return direction * (lengthA + (lengthB - lengthA) * t);
        }

        static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public static class Time
    {
        /// <summary>
        /// The last frame's step times timeScale; Engine.Frame sets it.
        /// </summary>
        public static float deltaTime;
        public static float timeScale = 1;
        /// <summary>
        /// The number of frames begun; Engine.Frame counts them.
        /// </summary>
        public static int frameCount;
    }

    public enum KeyCode
    {
        Escape
    }

    /// <summary>
    /// Set by the host: the pointer, the tilt, and the keys and mouse buttons it presses.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly bool[] buttons = new bool[3], buttonsDown = new bool[3], buttonsUp = new bool[3];

        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetMouseButton(int button) => buttons[button];
        public static bool GetMouseButtonDown(int button) => buttonsDown[button];
        public static bool GetMouseButtonUp(int button) => buttonsUp[button];

        /// <summary>
        /// The key is down for the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        /// <summary>
        /// Presses or releases a mouse button: held from now on, down or up for the next frame.
        /// </summary>
        public static void SetMouseButton(int button, bool pressed)
        {
            if (buttons[button] != pressed)
            {
                buttons[button] = pressed;
                (pressed ? buttonsDown : buttonsUp)[button] = true;
            }
        }

        internal static void EndFrame()
        {
            keysDown.Clear();
            Array.Clear(buttonsDown);
            Array.Clear(buttonsUp);
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// Set by the host.
        /// </summary>
        public static RuntimePlatform platform { get; set; }

        public static event Action quitting;

        public static void Quit()
        {
            Console.WriteLine("Quit");
            quitting?.Invoke();
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft
    }

    public static class Screen
    {
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Sprite : Object
    {
    }

    /// <summary>
    /// There are no assets here: each load is a blank placeholder named by its path. A placeholder
    /// GameObject is in no scene until it is instantiated.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            T asset = typeof(T) == typeof(GameObject) ? (T)(Object)new GameObject() : Activator.CreateInstance<T>();
            asset.name = path;
            return asset;
        }
    }

    /// <summary>
    /// Kept in a file of key=value lines, so the values outlive the run.
    /// </summary>
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Read().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Read();
            prefs[key] = value;
            Write(prefs);
        }

        public static void DeleteAll()
        {
            Write(new Dictionary<string, int>());
        }

        static Dictionary<string, int> Read()
        {
            if (!File.Exists(path))
            {
                return new Dictionary<string, int>();
            }
            return File.ReadAllLines(path).Where(line => line.Contains('='))
                .Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
        }

        static void Write(Dictionary<string, int> prefs)
        {
            File.WriteAllLines(path, prefs.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    /// <summary>
    /// No physics runs: AddForce keeps in velocity what one 0.02 s physics step would add, and
    /// MovePosition moves the transform.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public float mass { get; set; } = 1;
        public Vector2 velocity { get; set; }

        public void AddForce(Vector2 force)
        {
            velocity += force * (0.02f / mass);
        }

        public void MovePosition(Vector2 position)
        {
            transform.position = new Vector3(position.x, position.y, transform.position.z);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }
}
