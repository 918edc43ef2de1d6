// Stand-in for the Unity engine and the Standard Assets' FirstPersonController, written from what
// src/ calls: one world of GameObjects, frames run by Engine.Frame, the console as the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> world = new();
        static float time;
        static List<(IEnumerator routine, float at)> coroutines = new();
        static HashSet<MonoBehaviour> started = new();
        static HashSet<(Collider, Collider)> inside = new();

        public static void Reset()
        {
            world.Clear(); coroutines.Clear(); started.Clear(); inside.Clear();
            time = 0; Input.now = new(); Input.inputString = ""; Application.quitRequested = false;
        }

        public static void Frame(float dt, params KeyCode[] held)
        {
            Input.before = Input.now; Input.now = new(held);
            var scripts = All<MonoBehaviour>().FindAll(s => s.enabled);
            foreach (var s in scripts) if (started.Add(s)) Send(s, "Start", null);
            scripts.ForEach(s => Send(s, "Update", null));
            // Coroutines started in this frame's Start or Update that yield anything but
            // WaitForSeconds run their next step later in the same frame, whereas Unity resumes
            // them on the next frame.
            var due = coroutines; coroutines = new();
            foreach (var c in due) if (c.at <= time) Run(c.routine); else coroutines.Add(c);
            // Velocity is added to position once per frame with no gravity, whereas a Unity
            // Rigidbody falls under gravity unless useGravity is off.
            foreach (var rb in All<Rigidbody>()) rb.transform.position += rb.velocity * dt;
            var colliders = All<Collider>();
            foreach (var t in colliders.FindAll(c => c.isTrigger))
                foreach (var c in colliders.FindAll(c => c != t))
                {
                    // Overlap is only centre distance below 0.8, needs no Rigidbody and messages
                    // only the trigger's own scripts; Unity tests collider shapes, needs a
                    // Rigidbody on one side and messages both objects.
                    bool was = inside.Contains((t, c)), now = (c.transform.position - t.transform.position).magnitude < 0.8f;
                    if (now) inside.Add((t, c)); else inside.Remove((t, c));
                    if (now && !was) Message(t, "OnTriggerEnter", c);
                    if (now) Message(t, "OnTriggerStay", c);
                    if (was && !now) Message(t, "OnTriggerExit", c);
                }
            scripts.ForEach(s => Send(s, "OnGUI", null));
            Input.inputString = "";
            time += dt;
        }

        internal static List<T> All<T>() => world.SelectMany(o => o.components).OfType<T>().ToList();

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add((routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
        }

        static void Message(Collider trigger, string name, Collider other)
        {
            foreach (var s in trigger.gameObject.components.OfType<MonoBehaviour>()) Send(s, name, other);
        }

        static void Send(MonoBehaviour script, string name, object arg)
        {
            var m = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }

    public class GameObject
    {
        public string name, tag;
        public Transform transform = new();
        internal List<Component> components = new();
        public GameObject(string name) { this.name = name; Engine.world.Add(this); }
        public static GameObject Find(string name) => Engine.world.Find(o => o.name == name);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    }

    public class Component
    {
        public GameObject gameObject;
        public bool enabled = true;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string tag) => gameObject.tag == tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { public void StartCoroutine(IEnumerator routine) => Engine.Run(routine); }
    public class Camera : Component { }
    public class Light : Component { }
    public class Rigidbody : Component { public Vector3 velocity; }
    public class Collider : Component { public bool isTrigger; }

    public class AudioSource : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; Console.WriteLine("play: " + gameObject.name); }
        public void Stop() { if (isPlaying) Console.WriteLine("stop: " + gameObject.name); isPlaying = false; }
    }

    public class Transform { public Vector3 position, forward = new(0, 0, 1); }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        internal float magnitude => MathF.Sqrt(Dot(this, this));
        internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public void Normalize() { float m = magnitude; if (m > 0) this = this * (1 / m); }
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    }

    public enum KeyCode { A, D, F, S, W, Mouse1, Backspace }

    public static class Input
    {
        internal static HashSet<KeyCode> now = new(), before = new();
        public static string inputString = "";
        public static bool anyKeyDown => now.Any(GetKeyDown);
        public static bool GetKey(KeyCode key) => now.Contains(key);
        public static bool GetKeyDown(KeyCode key) => now.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !now.Contains(key) && before.Contains(key);
        public static bool GetMouseButton(int button) => button == 1 && GetKey(KeyCode.Mouse1);
        /// <summary>
        /// Any axis name other than "Horizontal" reads W and S, where Unity throws for an undefined
        /// axis name.
        /// </summary>
        public static float GetAxisRaw(string axis) => axis == "Horizontal" ? Axis(KeyCode.D, KeyCode.A) : Axis(KeyCode.W, KeyCode.S);
        static float Axis(KeyCode plus, KeyCode minus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
    }

    public struct Rect { public Rect(float x, float y, float width, float height) { } }
    public static class Screen { public const int width = 800, height = 600; }
    public class Texture { public int width, height; }

    public static class GUI
    {
        public static void Label(Rect position, string text) => Console.WriteLine("label: " + text);
        public static void Box(Rect position, string text) => Console.WriteLine("box: " + string.Join(" ", text.Split('\n', StringSplitOptions.TrimEntries)));
        public static void SetNextControlName(string name) { }
        public static void FocusControl(string name) { }
        public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"texture: {image.width}x{image.height}");

        public static string TextField(Rect position, string text, int maxLength)
        {
            foreach (char c in Input.inputString)
                if (c == '\b') { if (text.Length > 0) text = text[..^1]; }
                else if (text.Length < maxLength) text += c;
            Console.WriteLine("field: " + text);
            return text;
        }
    }

    public static class Application
    {
        public static bool quitRequested;
        public static void Quit() { quitRequested = true; Console.WriteLine("quit"); }
    }

    public struct Ray
    {
        internal Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit { public Collider collider; }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var d = ray.direction; d.Normalize();
            foreach (var c in Engine.All<Collider>())
            {
                var oc = c.transform.position - ray.origin;
                float along = Vector3.Dot(oc, d), across2 = Vector3.Dot(oc, oc) - along * along;
                if (Vector3.Dot(oc, oc) < 0.16f || across2 > 0.16f) continue;
                float t = along - MathF.Sqrt(0.16f - across2);
                if (t >= 0 && t <= maxDistance) { maxDistance = t; hitInfo.collider = c; }
            }
            return hitInfo.collider != null;
        }
    }

    public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }

    public static class Random
    {
        static System.Random random = new();
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Only prints the name and keeps the world, whereas Unity unloads the current scene's objects.
    /// </summary>
    public static class SceneManager { public static void LoadScene(string sceneName) => System.Console.WriteLine("scene: " + sceneName); }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : UnityEngine.MonoBehaviour { }
}
