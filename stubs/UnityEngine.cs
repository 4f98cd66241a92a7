// Stand-in for Unity's engine (UnityEngine.dll), which no registry here serves and which does not run
// here: only the members that src/ calls, doing the engine's part of them (components with their Awake
// and OnDestroy, the object tree, and asset bundles read from their bytes), and no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            Component component = (Component)obj;
            component.gameObject.components.Remove(component);
            Component.SendMessage(component, "OnDestroy");
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
        }

        public Transform transform { get; }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Attach(Activator.CreateInstance<T>());
            Component.SendMessage(component, "Awake");
            return component;
        }

        public T GetComponentInChildren<T>(bool includeInactive) where T : Component
        {
            return GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            // This object first, then each child's tree in order. Every object here is active.
            return components.OfType<T>()
                .Concat(transform.Cast<Transform>().SelectMany(child => child.gameObject.GetComponentsInChildren<T>(includeInactive)))
                .ToArray();
        }

        private T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        // The engine calls a component's Awake and OnDestroy by name, whatever their access.
        internal static void SendMessage(Component component, string methodName)
        {
            component.GetType()
                .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Renderer : Component
    {
    }

    public sealed class Sprite : Object
    {
    }

    public sealed class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        // As in the engine, a transform counts as a child of itself.
        public bool IsChildOf(Transform parent)
        {
            for (Transform current = this; current != null; current = current.parentTransform)
            {
                if (current == parent)
                {
                    return true;
                }
            }

            return false;
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }
    }

    public sealed class AssetBundle : Object
    {
        private readonly List<Object> assets = new List<Object>();

        /// <summary>
        /// Reads the text form that stands for a built bundle here: one asset a line, either
        /// "GameObject Prefab/Child/..." followed by "Renderer" when that object carries one, or
        /// "Sprite name"; lines that start with '#' are comments. A child comes after its parent.
        /// Anything else is not a bundle, and gives null, as the engine does.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            AssetBundle bundle = new AssetBundle();
            Dictionary<string, GameObject> objectsByPath = new Dictionary<string, GameObject>();
            foreach (string line in Encoding.UTF8.GetString(binary).Split('\n'))
            {
                string[] words = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#"))
                {
                    continue;
                }

                if (words[0] == "Sprite" && words.Length == 2)
                {
                    bundle.assets.Add(new Sprite { name = words[1] });
                    continue;
                }

                if (words[0] != "GameObject" || words.Length < 2 || words.Length > 3
                    || (words.Length == 3 && words[2] != "Renderer"))
                {
                    return null;
                }

                int slash = words[1].LastIndexOf('/');
                GameObject parent = null;
                if (slash >= 0 && !objectsByPath.TryGetValue(words[1].Substring(0, slash), out parent))
                {
                    return null;
                }

                GameObject gameObject = new GameObject(words[1].Substring(slash + 1));
                objectsByPath[words[1]] = gameObject;
                if (parent == null)
                {
                    bundle.assets.Add(gameObject);
                }
                else
                {
                    gameObject.transform.parent = parent.transform;
                }

                if (words.Length == 3)
                {
                    gameObject.AddComponent<Renderer>();
                }
            }

            return bundle.assets.Count > 0 ? bundle : null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return assets.OfType<T>().FirstOrDefault(asset => asset.name == name);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
