// A stand-in for the Unity engine, the host: only what the scripts call, the scene and PlayerPrefs in memory, no sound.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Component {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component {
        internal void Send(string message) => GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
    }

    public class Transform : Component {
        internal List<Transform> children = new();
        public Transform GetChild(int index) => children[index];
        public Transform Find(string name) => children.Find(t => t.gameObject.name == name);
    }

    public class GameObject {
        static List<GameObject> scene = new();
        List<Component> components = new();
        public string name;
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name, Transform parent = null) {
            this.name = name;
            transform = AddComponent<Transform>();
            parent?.children.Add(transform);
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

        public void SetActive(bool value) {
            if (value == activeSelf) return;
            activeSelf = value;
            // Only this object's own components get OnEnable or OnDisable here; Unity also enables
            // or disables the components of its children.
            foreach (var c in components) (c as MonoBehaviour)?.Send(value ? "OnEnable" : "OnDisable");
        }

        public static GameObject Find(string name) => scene.FindLast(g => g.activeSelf && g.name == name);
    }

    public class Sprite { public string name; }
    public class AudioClip { }
    public class AudioSource : Component { public void PlayOneShot(AudioClip clip) { } }

    public static class PlayerPrefs {
        static Dictionary<string, int> ints = new();
        public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }
}

namespace UnityEngine.UI {
    public class Image : Component { public Sprite sprite; }
    public class Text : Component { }
}
