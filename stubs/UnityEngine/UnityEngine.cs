// A plain stand-in for Unity's UnityEngine, not the engine: only the members the game's scripts call
// and what a host needs to build scenes, run frames and deliver input. No physics, rendering, audio
// or real input: a body's velocity only sums its forces, and a sound only records that it plays.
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
        public string name;

        // Takes effect at the end of the frame.
        public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        // Copies the object, its children and their components; fields that point inside the
        // original point at the copies.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, the copies' scripts get no Awake or OnEnable call here; they start
            // only when a frame finds them.
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, map);
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object value && map.TryGetValue(value, out var inside))
                            field.SetValue(component, inside);
            copy.name += "(Clone)";
            copy.transform.position = position;
            return copy;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.position = original.transform.position;
            foreach (var component in original.components.Skip(1))
                copy.components.Add((Component)(map[component] = (Component)component.MemberwiseClone()));
            foreach (var child in original.transform.children)
                Copy(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool kept, gone;
        internal readonly List<Component> components = new List<Component>();

        // A new object stands at the root of the scene, as in Unity.
        public GameObject(string name)
        {
            this.name = name;
            AddComponent(new Transform());
            Engine.roots.Add(this);
        }

        public bool activeSelf { get; internal set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];
        /// <summary>
        /// Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
        /// object's scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName)
        {
            if (!Engine.Send(this, methodName, null))
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public class Transform : Component
    {
        public Vector3 position;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Detach();
                parentTransform = value;
                if (value == null) Engine.roots.Add(gameObject); else value.children.Add(this);
            }
        }

        internal void Detach()
        {
            if (parentTransform == null) Engine.roots.Remove(gameObject); else parentTransform.children.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class Camera : Behaviour
    {
        public static Camera main => Engine.Active().FirstOrDefault(o => o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // Force mode with a mass of 1: one fixed step of the force.
        public void AddForce(Vector2 force) => velocity += force * Engine.step;
    }

    public class Collider2D : Behaviour { }
    public class Animator : Behaviour { }
    public class Sprite : Object { }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForEndOfFrame { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public record struct Vector2(float x, float y)
    {
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2})");
    }

    public record struct Vector3(float x, float y, float z)
    {
        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Time
    {
        /// <summary>
        /// Each frame here lasts exactly step seconds, so Time.time is frame × 0.02. In Unity,
        /// frame lengths vary.
        /// </summary>
        public static float time => Engine.frame * Engine.step;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// Here Quit only raises the event. A Unity player also closes, and the Unity editor
        /// ignores Quit.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }

    // Kept in a small text file in the working folder, read at first use and written on change.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        static void Save() => File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
    }

    // What the Unity player does and no script calls: the scene's objects, the frame loop, the
    // scenes a host registers, and the messages it delivers between frames.
    public static class Engine
    {
        public const float step = 0.02f;
        public static readonly List<GameObject> roots = new List<GameObject>();
        public static Action[] scenes;
        public static int scene;
        internal static int frame;
        internal static int pendingScene = -1;
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();

        public static void Reset()
        {
            roots.Clear();
            doomed.Clear();
            coroutines.Clear();
            Input.down.Clear();
            pendingScene = -1;
            frame = 0;
        }

        internal static IEnumerable<GameObject> Active() => roots.ToList().SelectMany(ActiveTree);

        static IEnumerable<GameObject> ActiveTree(GameObject o) => o.activeSelf
            ? o.transform.children.ToList().SelectMany(child => ActiveTree(child.gameObject)).Prepend(o)
            : Enumerable.Empty<GameObject>();

        public static void KeyDown(KeyCode key) => Input.down.Add(key);

        // Calls the method, public or not, on every script of the object; false when none has it.
        public static bool Send(GameObject target, string method, object argument)
        {
            var received = false;
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList())
                received |= Call(script, method, argument);
            return received;
        }

        static bool Call(MonoBehaviour script, string method, object argument)
        {
            var m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return false;
            try { m.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { argument }); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
            return true;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            // A WaitForEndOfFrame or a bare yield counts as zero seconds here, so the routine
            // resumes in the next frame. Unity resumes after WaitForEndOfFrame at the end of the
            // same frame.
            if (routine.MoveNext())
                coroutines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        // Runs one frame; true when it ended by loading a scene.
        public static bool Frame()
        {
            // A frame here calls only Start and Update, while Unity also calls Awake, OnEnable,
            // FixedUpdate and LateUpdate.
            var scripts = Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            foreach (var script in scripts.Where(s => s.gameObject.activeInHierarchy))
                Call(script, "Update", null);

            var waiting = coroutines.ToList();
            coroutines.Clear();
            foreach (var c in waiting)
                if (c.wake > Time.time) coroutines.Add(c);
                else if (!c.owner.gameObject.gone) Resume(c.owner, c.routine);

            doomed.ForEach(Remove);
            doomed.Clear();
            Input.down.Clear();
            var loaded = pendingScene >= 0;
            if (loaded)
            {
                roots.Where(o => !o.kept).ToList().ForEach(Remove);
                scene = pendingScene;
                pendingScene = -1;
                scenes[scene]();
            }
            frame++;
            return loaded;
        }

        static void Remove(GameObject o)
        {
            // Removal here calls no OnDisable or OnDestroy, which Unity calls on the scripts of a
            // destroyed object.
            o.transform.Detach();
            Mark(o);
        }

        static void Mark(GameObject o)
        {
            o.gone = true;
            foreach (var child in o.transform.children) Mark(child.gameObject);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Action onClick;

        // A click runs the listeners unless the button is not interactable.
        public void Press()
        {
            // Unity's button also ignores a click while the button or its object is not active and
            // enabled; this one checks interactable alone.
            if (interactable) onClick?.Invoke();
        }
    }
}
