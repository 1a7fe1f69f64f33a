// Stand-in for the Unity engine, not the engine itself: just enough of its objects, frames,
// trigger contacts, mouse events and scene loads for the scripts of src/ to run on the console.
// Nothing is drawn. The host (example/ or tests/) registers scene builders and drives it through
// Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) { Engine.Destroying.Add(obj); }

        /// <summary>
        /// Only a GameObject is accepted here: passing a component throws InvalidCastException,
        /// unlike Unity, which keeps that component's game object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

        // A destroyed object compares equal to null, as the engine's objects do.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return base.Equals(other); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        public string name;
        /// <summary>
        /// Any string can be set as the tag here; Unity throws on a tag that is not defined in the
        /// project.
        /// </summary>
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value) { active = value; }

        public static GameObject Find(string name)
        {
            // This matches the whole name only; Unity's Find also takes a path through the
            // hierarchy separated by '/'.
            return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Only Awake runs here; Unity also calls OnEnable on a new, enabled behaviour of an
            // active object.
            if (component is MonoBehaviour behaviour && activeInHierarchy) behaviour.Awaken();
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>Calls the method on every behaviour of an active object, private ones too.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            // A method name that no behaviour has is passed over silently; Unity's SendMessage by
            // default logs an error when it finds no receiver.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                behaviour.Call(methodName, value == null ? new object[0] : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            // This is a plain sum of positions that ignores the parent's rotation and scale, which
            // Unity applies.
            get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
        }

        /// <summary>Setting the parent keeps the world position.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                var world = position;
                if (parentTransform is object) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value is object) value.children.Add(this);
                position = world;
            }
        }

        /// <summary>
        /// This adds to the stored Euler angles; Unity composes the rotation in local space, which
        /// gives other angles once axes combine.
        /// </summary>
        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get { return on; }
            set
            {
                bool was = on;
                on = value;
                // Turning a behaviour off calls OnDisable, but turning it back on calls no
                // OnEnable, unlike Unity.
                if (was && !value && this is MonoBehaviour behaviour && gameObject.activeInHierarchy) behaviour.Call("OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, started;

        internal void Awaken() { awoken = true; Call("Awake"); }

        internal void Call(string methodName, params object[] args)
        {
            var key = (GetType(), methodName);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && method.GetParameters().Length == args.Length)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        public void Invoke(string methodName, float time) { Engine.Invokes.Add((this, methodName, Time.time + time)); }

        /// <summary>Runs the routine to its first yield now; the engine's frames resume it.</summary>
        public void StartCoroutine(IEnumerator routine) { Engine.Resume((this, routine)); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { public Vector3 size = new Vector3(1, 1, 1); }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public Material sharedMaterial = new Material();
    }
    public class MeshRenderer : Renderer { }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out var offset) ? offset : new Vector2(0, 0); }
        public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The body is empty: no trigger is set and no state changes, unlike Unity's Animator.
        /// </summary>
        public void SetTrigger(string name) { }
    }

    public class Camera
    {
        public static Camera main = new Camera();
        /// <summary>The one fixed mapping: a hundred screen pixels to a world unit.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) { return new Vector3(position.x / 100, position.y / 100, position.z); }
    }

    public static class Input { public static Vector3 mousePosition; }
    public static class Cursor { public static bool visible = true; }
    public static class Time { public static float time { get; internal set; } }
    public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

    public static class Mathf
    {
        public static float Repeat(float t, float length) { return t - (float)Math.Floor(t / length) * length; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>
        /// max is never returned, since NextDouble stays below 1; Unity's float Range can return
        /// max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object other) { return other is Vector3 v && this == v; }
        public override int GetHashCode() { return 0; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    /// <summary>
    /// The host's side: scene builders by name, and a frame at a time of game time at a fixed step.
    /// Each frame: pending Start calls, Update, due Invoke calls and coroutines, trigger contacts,
    /// mouse events, then end-of-frame destroys and a requested scene load.
    /// </summary>
    public static class Engine
    {
        public const float Step = 1f / 60;
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string Scene { get; private set; }
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Object> Destroying = new List<Object>();
        internal static readonly List<(MonoBehaviour owner, string method, float at)> Invokes = new List<(MonoBehaviour, string, float)>();
        static readonly Dictionary<(MonoBehaviour owner, IEnumerator body), float> routines = new Dictionary<(MonoBehaviour, IEnumerator), float>();
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();
        static string sceneRequest;
        static int frame;
        static GameObject pressed;
        static bool down, up;

        /// <summary>Starts afresh: every object goes, the clock is set to 0 and the scene is built.</summary>
        public static void Begin(string scene)
        {
            foreach (var o in Objects.ToList()) Remove(o);
            Invokes.Clear(); routines.Clear(); contacts.Clear(); Destroying.Clear();
            frame = 0; Time.time = 0; pressed = null; sceneRequest = null;
            Build(scene);
        }

        static void Build(string scene) { Scene = scene; Scenes[scene](); }

        internal static void Load(string scene)
        {
            if (Scenes.ContainsKey(scene)) sceneRequest = scene;
            else Debug.Log("Error: scene '" + scene + "' is not registered; it cannot be loaded");
        }

        public static void Frame()
        {
            Time.time = ++frame * Step;
            foreach (var b in Behaviours())
            {
                if (b.destroyed || !b.gameObject.activeInHierarchy) continue;
                if (!b.awoken) b.Awaken();
                if (b.enabled && !b.started) { b.started = true; b.Call("Start"); }
            }
            foreach (var b in Behaviours())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) b.Call("Update");
            foreach (var invoke in Invokes.Where(i => i.at <= Time.time).ToList())
            {
                Invokes.Remove(invoke);
                if (!invoke.owner.destroyed) invoke.owner.Call(invoke.method);
            }
            foreach (var routine in routines.Where(r => r.Value <= Time.time).Select(r => r.Key).ToList())
                if (routine.owner.destroyed) routines.Remove(routine); else Resume(routine);
            Contacts();
            Mouse();
            foreach (var o in Destroying.ToList()) Remove(o);
            Destroying.Clear();
            if (sceneRequest != null)
            {
                foreach (var o in Objects.Where(o => !o.kept).ToList()) Remove(o);
                var scene = sceneRequest;
                sceneRequest = null;
                Build(scene);
            }
        }

        /// <summary>Runs frames for that much game time.</summary>
        public static void Run(float seconds)
        {
            for (float end = Time.time + seconds; Time.time < end - Step / 2;) Frame();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static void Resume((MonoBehaviour owner, IEnumerator body) routine)
        {
            if (!routine.body.MoveNext()) { routines.Remove(routine); return; }
            var wait = routine.body.Current as WaitForSeconds;
            routines[routine] = Time.time + (wait == null ? Step / 2 : wait.seconds);
        }

        static void Remove(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (Transform child in go.transform) Remove(child.gameObject);
                var parts = go.components.ToList();
                // Removal calls only OnDisable; Unity also calls OnDestroy on each destroyed
                // behaviour.
                parts.ForEach(Disable);
                parts.ForEach(Drop);
                go.transform.parent = null;
                Objects.Remove(go);
                go.destroyed = true;
            }
            else
            {
                Disable((Component)o);
                Drop((Component)o);
            }
        }

        static void Disable(Component c)
        {
            if (c is MonoBehaviour b && b.enabled && b.gameObject.activeInHierarchy) b.Call("OnDisable");
        }

        static void Drop(Component c)
        {
            c.gameObject.components.Remove(c);
            Invokes.RemoveAll(i => i.owner == c);
            c.destroyed = true;
        }

        /// <summary>
        /// A pair of enabled boxes on active objects that begins to overlap, or is switched on while
        /// overlapping, sends OnTriggerEnter to the behaviours of each with the other's collider.
        /// </summary>
        static void Contacts()
        {
            // Any two enabled boxes count here, with no Rigidbody or isTrigger needed and no
            // OnTriggerStay or OnTriggerExit ever sent, unlike Unity's physics. Rotation is also
            // ignored.
            var live = Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                    if (Overlap(live[i], live[j])) now.Add((live[i], live[j]));
            var begun = now.Where(pair => !contacts.Contains(pair)).ToList();
            contacts = now;
            foreach (var (a, b) in begun)
            {
                a.gameObject.SendMessage("OnTriggerEnter", b);
                b.gameObject.SendMessage("OnTriggerEnter", a);
            }
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 d = a.transform.position - b.transform.position, ha = Half(a), hb = Half(b);
            return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y && Math.Abs(d.z) < ha.z + hb.z;
        }

        static Vector3 Half(BoxCollider c)
        {
            Vector3 s = c.transform.localScale;
            return new Vector3(c.size.x * s.x, c.size.y * s.y, c.size.z * s.z) * 0.5f;
        }

        /// <summary>Presses the mouse on the object; it gets OnMouseDown in the next frame.</summary>
        public static void Press(GameObject go) { Point(go.transform.position); pressed = go; down = true; }

        /// <summary>Moves the pointer to a world position; a held object gets OnMouseDrag each frame.</summary>
        public static void Point(Vector3 world) { Input.mousePosition = new Vector3(world.x * 100, world.y * 100, 0); }

        public static void Release() { up = true; }

        static void Mouse()
        {
            if (pressed is null) return;
            bool live = pressed.activeInHierarchy && pressed.GetComponent<Collider>()?.enabled == true;
            // No raycast is made: the object given to Press gets the messages whatever lies in
            // front of it, where Unity picks the nearest collider under the pointer.
            if (live && (down || !up)) pressed.SendMessage(down ? "OnMouseDown" : "OnMouseDrag");
            down = false;
            if (!up) return;
            if (live) pressed.SendMessage("OnMouseUp");
            pressed = null;
            up = false;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame, drops every object not kept and builds the named scene.</summary>
        public static void LoadScene(string sceneName) { Engine.Load(sceneName); }
    }
}
