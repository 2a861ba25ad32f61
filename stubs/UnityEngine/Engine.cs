// Stand-in for the Unity engine: objects, components, behaviours, scenes and the player's frame.
// It renders nothing; Player lets a host build scenes, run frames and read what the screen shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unity's Instantiate applies the rotation argument and copies the children too; this
            // stub ignores the rotation and copies only the object's own non-Transform components.
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var k = c.Copy();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            return copy;
        }

        public static void Destroy(GameObject obj) => Player.destroyed.Add(obj);
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public bool activeSelf => active;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : class =>
            GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        public static GameObject Find(string name) => Player.Active.FirstOrDefault(g => g.name == name);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Player.Active.Where(g => g.tag == tag).ToArray();
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();
        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        Vector3 angles;
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localEulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

        public Vector3 forward
        {
            get
            {
                float pitch = angles.x * Mathf.PI / 180, yaw = angles.y * Mathf.PI / 180;
                return new Vector3(MathF.Sin(yaw) * MathF.Cos(pitch), -MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
            }
        }

        /// <summary>
        /// This stub adds Euler angles axis by axis, while Unity composes a rotation, which gives
        /// other angles when more than one axis turns.
        /// </summary>
        public void Rotate(Vector3 eulers) => localEulerAngles = angles + eulers;

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Player.Resume(routine);
        public static void print(object message) => Debug.Log(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    /// <summary>The host's side of the player: the build list, frames, input and what the screen shows.</summary>
    public static class Player
    {
        public const int ScreenWidth = 800, ScreenHeight = 600;
        public static Action[] Scenes;
        public static int Scene { get; private set; }
        public static readonly List<string> Labels = new List<string>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        internal static int next = -1;
        internal static KeyCode key;
        internal static bool clicked;
        internal static Vector3 mouse;
        static double time;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(IEnumerator routine, double until)> routines = new List<(IEnumerator, double)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly List<string> presses = new List<string>();

        public static IEnumerable<GameObject> Active => objects.Where(g => g.activeInHierarchy).ToList();

        /// <summary>An object kept out of the scene, for scripts to instantiate.</summary>
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            objects.Remove(go);
            return go;
        }

        /// <summary>Opens a scene afresh, as starting it in the editor does.</summary>
        public static void Load(int index)
        {
            Time.timeScale = 1;
            Build(index);
        }

        static void Build(int index)
        {
            objects.Clear();
            destroyed.Clear();
            routines.Clear();
            started.Clear();
            touching.Clear();
            next = -1;
            Scene = index;
            Scenes[index]();
        }

        /// <summary>Presses the button of that name in the next frame, if it is active then.</summary>
        public static void Press(string name) => presses.Add(name);

        public static void Key(KeyCode k) => key = k;

        public static void Click(Vector3 point)
        {
            mouse = point;
            clicked = true;
        }

        public static void Frame()
        {
            // Unity's deltaTime is the measured time of the frame; this stub uses a fixed 1/60 s
            // scaled by timeScale.
            Time.deltaTime = 1 / 60f * Time.timeScale;
            time += Time.deltaTime;
            var live = Behaviours();
            foreach (var b in live)
                if (started.Add(b)) Send(b, "Start");
            presses.ForEach(p => GameObject.Find(p)?.GetComponent<UI.Button>()?.onClick?.Invoke());
            presses.Clear();
            foreach (var b in live) Send(b, "Update");
            var due = routines.FindAll(r => time > r.until);
            routines.RemoveAll(due.Contains);
            due.ForEach(r => Resume(r.routine));
            foreach (var t in Active.SelectMany(g => g.components.OfType<TrailRenderer>())) t.points.Add(t.transform.position);
            Triggers();
            Labels.Clear();
            foreach (var b in Behaviours()) Send(b, "OnGUI");
            key = KeyCode.None;
            clicked = false;
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            if (next >= 0) Build(next);
        }

        /// <summary>
        /// A yield of null waits until time grows, so at timeScale 0 this stub never resumes it,
        /// whereas Unity resumes it on the next frame.
        /// </summary>
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
        }

        static void Triggers()
        {
            var colliders = Active.SelectMany(g => g.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // Unity sends trigger messages only where one of the pair has a Rigidbody, and
                    // it also sends OnTriggerExit; this stub needs no Rigidbody and never sends
                    // Exit.
                    if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
                    now.Add((a, b));
                    string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                    foreach (var m in a.gameObject.components.OfType<MonoBehaviour>()) Send(m, message, b);
                    foreach (var m in b.gameObject.components.OfType<MonoBehaviour>()) Send(m, message, a);
                }
            touching = now;
        }

        internal static void Draw(string text)
        {
            if (text != "") Labels.Add(text);
        }

        static List<MonoBehaviour> Behaviours() => Active.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static void Send(MonoBehaviour b, string message, params object[] args) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Player.next = sceneBuildIndex;
    }
}
