// Stand-in for the Unity engine (not rebuilt): the members src/ calls, plus the host's part
// (the scene's objects, the frame loop, messages by name, Invoke) for the example and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SocialPlatforms { }

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Mathf
    {
        public static float Sqrt(float f) => MathF.Sqrt(f);
        public static float Abs(float f) => Math.Abs(f);
        public static float Sign(float f) => f >= 0 ? 1 : -1;
    }

    public enum TouchPhase { Began, Moved, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // Set by the host
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Vector3 acceleration;
    }

    public static class Time
    {
        /// <summary>
        /// Here deltaTime stays at 0.02 whatever timeScale is, so Update code keeps moving things
        /// when timeScale is 0; in Unity, deltaTime is scaled by timeScale and varies from frame to
        /// frame.
        /// </summary>
        public static float timeScale = 1, deltaTime = 0.02f, time;
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, float> floats = new Dictionary<string, float>();
        public static float GetFloat(string key) => floats.GetValueOrDefault(key);
        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class GameObject
    {
        public string tag;
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();
        public Transform transform => GetComponent<Transform>();

        public GameObject() { Host.objects.Add(this); AddComponent<Transform>(); }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            // Nothing is called when a component is added here, unlike Unity, which calls Awake at
            // once.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the named method on every behaviour of this object, with the argument if it takes one
        public void SendMessage(string methodName, object value = null)
        {
            // A behaviour without the named method is skipped silently here, while Unity's
            // SendMessage logs an error by default when no receiver is found.
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
                b.Call(methodName, value);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles;
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
        /// <summary>
        /// This adds to position along the world axes and ignores rotation, whereas Unity's
        /// Translate moves along the object's own axes by default.
        /// </summary>
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class Rigidbody : Component
    {
        // All force added so far
        public Vector3 force;
        /// <summary>
        /// This only sums the force; unlike in Unity, nothing here moves the body.
        /// </summary>
        public void AddForce(Vector3 f) => force += f;
    }

    public class Collider : Component { }

    public class Animator : Component
    {
        Dictionary<string, bool> values = new Dictionary<string, bool>();
        public void SetTrigger(string name) => values[name] = true;
        public void SetBool(string name, bool value) => values[name] = value;
        public bool GetBool(string name) => values.GetValueOrDefault(name);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) =>
            Host.invokes.Add((Time.time + time, this, methodName));

        internal void Call(string methodName, object value = null)
        {
            var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    // The host's part: the scene's objects and the frame loop
    public static class Host
    {
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<(float at, MonoBehaviour b, string m)> invokes = new List<(float, MonoBehaviour, string)>();

        // Start (once) and Update on each enabled behaviour of each active object, then time
        // advances by deltaTime scaled by timeScale and each Invoke that is due runs.
        public static void Frame()
        {
            foreach (var o in objects.ToArray())
                foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (!o.activeSelf || !b.enabled) continue;
                    if (!b.started) { b.started = true; b.Call("Start"); }
                    b.Call("Update");
                }
            Time.time += Time.deltaTime * Time.timeScale;
            foreach (var i in invokes.Where(i => i.at <= Time.time).ToArray())
            {
                invokes.Remove(i);
                i.b.Call(i.m);
            }
        }

        public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            PlayerPrefs.floats.Clear();
            Input.touches = new Touch[0];
            Input.acceleration = new Vector3();
            Time.timeScale = 1;
            Time.time = 0;
        }
    }
}
