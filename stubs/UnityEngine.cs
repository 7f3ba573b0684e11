// Stand-in for the Unity engine (UnityEngine): not the engine, only the types and members that the
// game's scripts call, plus the host's pieces: Engine (build list, fresh start, frame loop),
// settable Screen size and pointer, SendMessage for trigger and drag messages. Transforms carry
// translation only (a child's position is its parent's plus its localPosition) and there is no
// physics step: bodies keep the velocity they are given until a script changes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public string name;

        public static implicit operator bool (Object o) { return o is not null && !o.destroyed; }

        internal Object Clone () { return (Object)MemberwiseClone(); }

        public static void Destroy (Object obj, float t = 0f) { Engine.Destroy_At(obj, Time.time + t); }

        /// <summary>
        /// Copies the object that holds original, with its components and children, points the
        /// copies' references to parts of the original at the matching copies, and places it.
        /// </summary>
        public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original is Component part ? part.gameObject : original as GameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = source.Copy(copies);
            foreach (Component c in copies.Values.OfType<Component>())
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.GetValue(c) is Object value && copies.TryGetValue(value, out Object matching)) f.SetValue(c, matching);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)copies[original];
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject (string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>A Transform added here (a RectTransform) takes the place of the one before.</summary>
        public T AddComponent<T> () where T : Component, new()
        {
            T c = new T { gameObject = this };
            if (c is Transform t) { components.Remove(transform); transform = t; }
            components.Add(c);
            return c;
        }

        public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent (Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

        public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.objects.Where(o => o.tag == tag).ToArray(); }

        /// <summary>Calls the method of that name, private ones too, on every script of this object.</summary>
        public void SendMessage (string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(script, methodName, value);
        }

        internal GameObject Copy (Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(name) { tag = tag };
            copy.components.Clear();
            copies[this] = copy;
            foreach (Component c in components)
            {
                var d = (Component)c.Clone();
                d.gameObject = copy;
                copies[c] = d;
                copy.components.Add(d);
                if (d is MonoBehaviour script) script.started = false;
                if (d is Transform t) { copy.transform = t; t.children = new List<Transform>(); t.parent_Transform = null; }
            }
            foreach (Transform child in transform.children)
            {
                Transform c = child.gameObject.Copy(copies).transform;
                c.parent_Transform = copy.transform;
                copy.transform.children.Add(c);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
        public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
    }

    public class Transform : Component
    {
        internal Transform parent_Transform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Quaternion rotation;

        public Vector3 position
        {
            get { return parent_Transform is null ? localPosition : parent_Transform.position + localPosition; }
            set { localPosition = parent_Transform is null ? value : value - parent_Transform.position; }
        }

        public Transform parent { get { return parent_Transform; } set { SetParent(value); } }

        /// <summary>Keeps the world position, as the engine does by default.</summary>
        public void SetParent (Transform p)
        {
            Vector3 world = position;
            parent_Transform?.children.Remove(this);
            parent_Transform = p;
            p?.children.Add(this);
            position = world;
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void StartCoroutine (IEnumerator routine) { Engine.Run(this, routine); }
        public static void print (object message) { Debug.Log(message); }
    }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public Vector3 velocity;

        /// <summary>
        /// Adds to velocity, away from the point moved down by upwardsModifier, the force times
        /// (1 - distance / radius) over mass; nothing beyond the radius.
        /// </summary>
        public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            float distance = (transform.position - explosionPosition).magnitude;
            if (distance > explosionRadius) return;
            Vector3 from = explosionPosition - new Vector3(0f, upwardsModifier, 0f);
            velocity = velocity + (transform.position - from).normalized * (explosionForce * (1f - distance / explosionRadius) / mass);
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        /// <summary>Orthographic: the screen spans 2 orthographicSize in height around the camera.</summary>
        public Vector3 ScreenToWorldPoint (Vector3 p)
        {
            float aspect = (float)Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (2f * p.x / Screen.width - 1f) * orthographicSize * aspect, c.y + (2f * p.y / Screen.height - 1f) * orthographicSize, c.z + p.z);
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        float level = 1f;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public float volume { get { return level; } set { level = Math.Clamp(value, 0f, 1f); } }
        public void Play () { isPlaying = true; }
    }

    public class Sprite : Object
    {
        public Bounds bounds;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class ParticleEmitter : Component
    {
        public float maxSize, maxEnergy, minEmission, maxEmission;
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Quaternion { }

    public struct Vector2
    {
        public float x, y;
        public Vector2 (float x, float y) { this.x = x; this.y = y; }
        public override string ToString () { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : new Vector3(); } }

        public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator * (float d, Vector3 a) { return a * d; }
        public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0f); }

        public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta || m == 0f ? target : current + d / m * maxDistanceDelta;
        }

        public override string ToString () { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public static class Mathf
    {
        public static float Floor (float f) { return (float)Math.Floor(f); }
        public static int FloorToInt (float f) { return (int)Math.Floor(f); }
        public static float Abs (float f) { return Math.Abs(f); }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        /// <summary>From min up to, not including, max.</summary>
        public static int Range (int min, int max) { return generator.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log (object message) { Console.WriteLine(message); }
    }

    /// <summary>deltaTime is the frame's seconds times timeScale; time adds those up.</summary>
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    /// <summary>The host sets the screen size.</summary>
    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    /// <summary>The host sets the pointer.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    public static class Physics
    {
        public static Collider[] OverlapSphere (Vector3 position, float radius)
        {
            return Engine.objects.SelectMany(o => o.components).OfType<Collider>().Where(c => (c.transform.position - position).magnitude <= radius).ToArray();
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds (float seconds) { this.seconds = seconds; }
    }

    /// <summary>A load is carried out at the end of the frame; Quit saves PlayerPrefs, as the engine does, and quitting tells the host of it.</summary>
    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }
        public static event Action quitting;
        public static void LoadLevel (int index) { Engine.pending_Level = index; }
        public static void LoadLevel (string name) { LoadLevel(Array.IndexOf(Engine.Build_List, name)); }
        public static void Quit () { PlayerPrefs.Save(); quitting?.Invoke(); }
    }

    /// <summary>Kept in memory; Save writes them to a file next to the program that a later run reads.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(file))
                        foreach (string[] pair in File.ReadAllLines(file).Select(line => line.Split('\t'))) values[pair[0]] = int.Parse(pair[1]);
                }
                return values;
            }
        }

        public static void SetInt (string key, int value) { Values[key] = value; }
        public static int GetInt (string key, int defaultValue = 0) { return Values.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void Save () { File.WriteAllLines(file, Values.Select(pair => pair.Key + "\t" + pair.Value)); }
    }

    /// <summary>
    /// The host's side: the build list of scene names, a fresh start at one of them, and the
    /// frame loop. The host builds each scene's objects itself, after Open or after a load.
    /// </summary>
    public static class Engine
    {
        public static string[] Build_List = new string[0];
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int? pending_Level;
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static readonly List<Routine> routines = new List<Routine>();
        static int frame;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wake;
            public int frame;
        }

        /// <summary>Starts afresh at a scene of the build list: no objects, time running from 0.</summary>
        public static void Open (string scene)
        {
            Time.timeScale = 1f;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Load(Array.IndexOf(Build_List, scene));
        }

        /// <summary>
        /// One frame: Start once on each new enabled script, Update on each, then the coroutines
        /// whose wait has passed, the timed Destroy calls, and a pending load.
        /// </summary>
        public static void Frame (float seconds = 1f / 60f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour s in scripts)
                if (s && s.enabled && !s.started) { s.started = true; Call(s, "Start"); }
            foreach (MonoBehaviour s in scripts)
                if (s && s.enabled && s.started) Call(s, "Update");
            foreach (Routine r in routines.ToArray())
                if (r.frame < frame && Time.time >= r.wake) Step(r);
            foreach (KeyValuePair<Object, float> d in destroys.ToArray())
                if (Time.time >= d.Value) { destroys.Remove(d); Remove(d.Key); }
            if (pending_Level != null) Load(pending_Level.Value);
        }

        static void Load (int level)
        {
            foreach (GameObject o in objects.ToArray()) Remove(o);
            destroys.Clear();
            routines.Clear();
            pending_Level = null;
            Application.loadedLevel = level;
            Application.loadedLevelName = Build_List[level];
        }

        internal static void Destroy_At (Object obj, float time) { destroys.Add(new KeyValuePair<Object, float>(obj, time)); }

        static void Remove (Object obj)
        {
            if (obj is GameObject g)
            {
                foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
                g.transform.parent = null;
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            else if (obj is Component c) c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }

        /// <summary>Runs to the first yield now; the rest as its waits pass, in game time.</summary>
        internal static void Run (MonoBehaviour owner, IEnumerator body) { Step(new Routine { owner = owner, body = body }); }

        static void Step (Routine r)
        {
            routines.Remove(r);
            bool going;
            try { going = r.owner && r.body.MoveNext(); }
            catch (Exception e) { Console.Error.WriteLine(e); going = false; }
            if (!going) return;
            r.wake = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
            r.frame = frame;
            routines.Add(r);
        }

        /// <summary>An error in one script is logged and the frame goes on, as in the engine.</summary>
        internal static void Call (MonoBehaviour script, string method, object value = null)
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { value }); }
            catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
        }
    }
}
