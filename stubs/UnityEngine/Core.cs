// Plain stand-in for the Unity engine, written from what src/ calls: the scene objects and
// components, the engine's small value types and its static services. It renders nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Keeps the object when the next scene loads
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>
        /// Frees an asset such as a material; the stand-in holds no engine memory to free
        /// </summary>
        public static void Destroy(Object obj)
        {
        }

        /// <summary>
        /// The scene's objects, or the scene's components, of that type
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.scene.Concat<Object>(Engine.scene.SelectMany(g => g.components)).OfType<T>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Unity's built-in tags; the project's own come from ProjectSettings/TagManager.asset
        /// </summary>
        private static readonly Lazy<HashSet<string>> tags = new Lazy<HashSet<string>>(() =>
        {
            var defined = new HashSet<string> { "Untagged", "Respawn", "Finish", "EditorOnly", "MainCamera", "Player", "GameController" };
            var lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"));
            foreach (string line in lines.SkipWhile(l => l != "  tags:").Skip(1).TakeWhile(l => l.StartsWith("  - ")))
            {
                defined.Add(line.Substring(4).Trim());
            }
            return defined;
        });

        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private string objectTag = "Untagged";

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public string tag
        {
            get { return objectTag; }
            set { objectTag = checkTag(value); }
        }

        /// <summary>
        /// No Awake or OnEnable is sent here, unlike Unity, which calls them before AddComponent
        /// returns; in this stub a component only gets Start and Update, from Engine.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// The object's own components first, then those of its descendants
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            return transform.selfAndDescendants().SelectMany(t => t.gameObject.components).OfType<T>().ToArray();
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.FirstOrDefault(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            checkTag(tag);
            return Engine.scene.Where(g => g.objectTag == tag).ToArray();
        }

        private static string checkTag(string tag)
        {
            if (!tags.Value.Contains(tag))
            {
                throw new UnityException("Tag: " + tag + " is not defined.");
            }
            return tag;
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// In this stub, position is a plain field that moving a parent leaves alone, unlike Unity,
        /// where a child's world position follows its parent's.
        /// </summary>
        public Vector3 position;
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        internal IEnumerable<Transform> selfAndDescendants()
        {
            return new[] { this }.Concat(children.SelectMany(c => c.selfAndDescendants()));
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;

        /// <summary>
        /// The renderer's own material
        /// </summary>
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<int, float> floats = new Dictionary<int, float>();

        public void SetFloat(int nameID, float value)
        {
            floats[nameID] = value;
        }

        public float GetFloat(int nameID)
        {
            return floats.GetValueOrDefault(nameID);
        }
    }

    public static class Shader
    {
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out int id))
            {
                id = ids.Count + 1;
                ids[name] = id;
            }
            return id;
        }
    }

    public class Texture : Object
    {
    }

    public static class Resources
    {
        /// <summary>
        /// A texture of that name when the Resources folder beside the program holds a file of
        /// that name, whatever its extension, else null
        /// </summary>
        public static Object Load(string path)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            bool found = Directory.Exists(folder) && Directory.EnumerateFiles(folder, path + ".*").Any();
            return found ? new Texture { name = path } : null;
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public static class Mathf
    {
        /// <summary>
        /// Wraps t into 0 up to length
        /// </summary>
        public static float Repeat(float t, float length)
        {
            return Math.Clamp(t - MathF.Floor(t / length) * length, 0f, length);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// The engine's log, which goes to standard error beside the game's own output
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }
    }

    public enum CursorLockMode
    {
        None,
        Locked,
        Confined
    }

    public static class Cursor
    {
        public static CursorLockMode lockState { get; set; }
        public static bool visible { get; set; } = true;
    }

    public static class Screen
    {
        /// <summary>
        /// The width is fixed at 1920 unless the host sets it, unlike Unity, where Screen.width is
        /// read-only and gives the real window or screen width.
        /// </summary>
        public static int width { get; set; } = 1920;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// The required type is ignored in this stub, unlike Unity, where AddComponent also adds the
    /// required component when the object lacks it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
