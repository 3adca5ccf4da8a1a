// Stand-in for the Unity engine: only the members that the scripts in src/ call, and the few that
// example/ needs to play the editor's part. No physics, rendering or editor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        // Takes the object out of the scene at once; Unity waits for the end of the frame.
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        // False once the object is destroyed, as in Unity.
        public static implicit operator bool(Object exists)
        {
            return exists is not null && !exists.destroyed;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag;
        public Transform transform { get; }

        public GameObject()
        {
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public enum KeyCode
    {
        A, D, W, S
    }

    public static class Input
    {
        // The keys that the example holds down.
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return heldKeys.Contains(key);
        }
    }

    public static class Time
    {
        // The example's frame time, in seconds.
        public static float deltaTime;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene activeScene;

        // Only records the build index; there are no scenes to load here.
        public static void LoadScene(int sceneBuildIndex)
        {
            activeScene.buildIndex = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return activeScene;
        }
    }
}
