// A plain stand-in for the Unity engine, which is not on these machines: only the members that the scripts
// and the start (example/) call. No physics, rotation, rendering, sound or clock; the start does the rest.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The original must be a component here; passing a GameObject throws an
            // InvalidCastException, unlike Unity, which clones GameObjects too.
            var bron = ((Component)original).gameObject;
            var kopie = new GameObject(bron.name + "(Clone)") { tag = bron.tag };
            kopie.componenten.Clear();
            kopie.componenten.AddRange(bron.componenten.Select(component => (Component)component.MemberwiseClone()));
            kopie.componenten.ForEach(component => component.gameObject = kopie);
            kopie.transform.position = position;
            kopie.transform.rotation = rotation;
            return kopie.componenten[bron.componenten.IndexOf((Component)original)];
        }

        /// <summary>
        /// Only a GameObject is removed; a component passed in is ignored, unlike Unity, which
        /// removes that component from its object.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.alleInLevel.Remove(obj as GameObject);

        // No time passes here, so the object stays.
        public static void Destroy(Object obj, float t) { }
    }

    public class GameObject : Object
    {
        // The loaded level's objects.
        public static readonly List<GameObject> alleInLevel = new();
        internal readonly List<Component> componenten = new();
        public string tag;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            alleInLevel.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public bool CompareTag(string tag) => this.tag == tag;
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => componenten.OfType<T>().FirstOrDefault();

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            componenten.Add(component);
            return component;
        }

        // Calls the method of that name, public or not, on each script of this object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in componenten.ToList())
            {
                var methode = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A method that no script has is skipped silently, unlike Unity, which by default
                // logs an error when there is no receiver.
                methode?.Invoke(component, methode.GetParameters().Length == 0 ? null : new[] { value });
            }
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
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Canvas : Behaviour { }

    public class Collider : Component { }

    public class AudioClip : Object { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// Always straight up whatever the rotation, unlike Unity, where up follows the rotation.
        /// </summary>
        public Vector3 up => new Vector3(0, 1, 0);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collision
    {
        public Vector3 relativeVelocity;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying; // until the start's next step
        public void Play() => isPlaying = true;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
    }

    public struct Quaternion { }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public enum KeyCode { Escape }

    // Each frame's input, set by the start.
    public static class Input
    {
        public static bool linksOmlaag;
        public static KeyCode? toetsOmhoog;
        public static bool GetMouseButtonDown(int button) => button == 0 && linksOmlaag;
        public static bool GetKeyUp(KeyCode key) => toetsOmhoog == key;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static int? teLaden; // the start loads it after the frame
        public static event Action quitting;
        public static void LoadLevel(int index) => teLaden = index;
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour { }

    public class Image : Behaviour { }

    public class Text : Behaviour
    {
        public string text;
    }
}
