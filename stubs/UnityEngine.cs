// Plain stand-in of the Unity engine (UnityEngine), not the engine: objects with names, components and
// children, and an asset bundle read from the placeholder text that src/Assets/mimic is. Nothing renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null);

        public override string ToString() => name + " (" + GetType().FullName + ")";

        // A copy of the original, with copies of its components and children, under parent.
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name);
            foreach (var component in original.components)
                copy.components.Add(component.CopyFor(copy));
            foreach (Transform child in original.transform)
                Instantiate(child.gameObject, copy.transform);
            copy.transform.localPosition = original.transform.localPosition;
            parent?.children.Add(copy.transform);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // As the engine does, a new component's Awake runs as soon as it is added.
        internal Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T GetComponentInChildren<T>() =>
            components.OfType<T>().Concat(transform.children.Select(child => child.gameObject.GetComponentInChildren<T>()))
                .FirstOrDefault(found => found != null);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public class MonoBehaviour : Component { }

    public class ScriptableObject : Object { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class AudioSource : Component
    {
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
    }

    // A bundle of blank assets: one a line of the stream, its name, then the full names of its components.
    public class AssetBundle : Object
    {
        readonly Dictionary<string, string[]> assets = new Dictionary<string, string[]>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using (var reader = new StreamReader(stream))
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 0 && !words[0].StartsWith("#"))
                        bundle.assets[words[0]] = words.Skip(1).ToArray();
                }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            if (!assets.TryGetValue(name, out var components))
                return null;
            var asset = typeof(T) == typeof(GameObject) ? new GameObject(name) as T : (T)Activator.CreateInstance(typeof(T));
            asset.name = name;
            foreach (var component in components)
                (asset as GameObject).AddComponent(Type.GetType(component, true));
            return asset;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }
}

namespace UnityEngine.SceneManagement
{
    // Imported by the plugin, nothing called: only so that the import compiles.
    public class SceneManager { }
}
