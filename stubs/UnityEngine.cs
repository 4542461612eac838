// Stand-in for the Unity engine, which is not here: only the types and members that src/ calls, plus the
// few that the host (example/, tests/) sets to drive it (Input.acceleration, Input.keyDown, Time.time).
// No rendering, physics or sound: transforms move, objects are copied and destroyed, and the host sends
// the engine's messages (Awake, Start, FixedUpdate, Update, OnTriggerEnter) with SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal float destroyTime = float.PositiveInfinity;

        // As in the engine, a destroyed object compares equal to null.
        static Object Alive(Object o) => o is null || Time.time >= o.destroyTime ? null : o;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Alive(a), Alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        // A copy named after the original at that position; no rotation is modelled.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            return copy as T;
        }

        public static void Destroy(Object obj, float t = 0f) => obj.destroyTime = Time.time + t;
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the named method, private ones too, on each of the object's scripts that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.OfType<MonoBehaviour>().ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                var args = method?.GetParameters().Length == 1 ? new[] { value } : null;
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        // Runs the named coroutine to its end; each WaitForSeconds moves Time.time on.
        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            while (routine.MoveNext())
            {
                if (routine.Current is WaitForSeconds wait)
                    Time.time += wait.seconds;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Transform : Component
    {
        public Vector3 position, localPosition, eulerAngles;
        public Quaternion rotation = Quaternion.identity;
        public void Translate(Vector3 translation) => position += translation;
    }

    public class RectTransform : Transform { }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
    }

    public struct RaycastHit { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public float pitch = 1f;
        public bool mute;
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine($"{gameObject.name} plays {clip.name}");
        }

        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{gameObject.name} plays {clip.name} once");

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine($"plays {clip.name} at z {position.z:0}");
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);
        public float sqrMagnitude => x * x + y * y + z * z;
        public void Normalize() => this *= 1f / (float)Math.Sqrt(sqrMagnitude);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Max(float a, float b) => a > b ? a : b;
    }

    // The art is missing: each path loads a blank placeholder named after its last part.
    public static class Resources
    {
        public static Object Load(string path) => new GameObject(path.Substring(path.LastIndexOf('/') + 1));
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Time
    {
        public static float timeScale = 1f;
        // One fixed physics step.
        public static float deltaTime => 0.02f * timeScale;
        // Moved on by the host's steps and by WaitForSeconds.
        public static float time;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // Set by the host: the phone's tilt, and the key pressed in this frame.
        public static Vector3 acceleration;
        public static KeyCode keyDown;
        public static bool GetKeyDown(KeyCode key) => key == keyDown;
    }

    public static class Application
    {
        // The scene that LoadLevel asks for; the host opens it.
        public static int loadedLevel;
        public static void LoadLevel(int index) => loadedLevel = index;
        public static void OpenURL(string url) => Console.WriteLine("opens " + url);
        public static void Quit() => Console.WriteLine("quits");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float minValue, maxValue, value;
    }

    public class Text : Component
    {
        public string text;
    }
}

// Only so that the scripts' using lines find these namespaces; nothing in src/ calls into them.
namespace UnityEngine.SceneManagement { static class SceneManager { } }
namespace UnityEngine.Advertisements { static class Advertisement { } }
