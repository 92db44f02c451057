// Stand-in for Unity (UnityEngine, .UI, .EventSystems), only what the game calls: objects, hierarchy,
// the MonoBehaviour lifecycle and coroutines run by UnityPlayer.Step, a frame a call. Text and
// AudioSource print instead of drawing or playing; Color keeps alpha alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class UnityPlayer
    {
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static double now;

        public static void Step()
        {
            // Each step advances a fixed 1/targetFrameRate, while Unity measures the real time
            // between frames.
            Time.deltaTime = 1f / Application.targetFrameRate;
            now += Time.deltaTime;
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (!b.gameObject.activeInHierarchy) continue;
                if (!b.started)
                {
                    b.started = true;
                    b.Send("Start");
                }
                b.Send("Update");
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (coroutines.Contains(c) && now + 1e-9 >= c.resumeAt) c.Next();
            }
            Input.keysDown.Clear();
        }

        public static void Reset()
        {
            behaviours.Clear();
            coroutines.Clear();
        }
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public RectTransform transform;
        List<Component> components = new List<Component>();

        public GameObject() : this("GameObject")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new RectTransform());
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        T Attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = Attach(new T());
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                UnityPlayer.behaviours.Add(b);
                if (activeInHierarchy) b.Activate();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// No OnDisable is sent on deactivation here, unlike Unity, which calls it on each enabled
        /// behaviour that goes inactive.
        /// </summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy) Activate(transform);
            if (!value) UnityPlayer.coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
        }

        static void Activate(Transform t)
        {
            if (!t.gameObject.activeSelf) return;
            foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToArray()) b.Activate();
            foreach (Transform child in t.children.ToArray()) Activate(child);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Transform parent;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// World position is the sum of local positions up the parents, with no rotation or scale,
        /// unlike Unity.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// Matches a direct child's name only; Unity's Find also takes a slash-separated path.
        /// </summary>
        public Transform Find(string n)
        {
            return children.FirstOrDefault(c => c.name == n);
        }

        /// <summary>
        /// The local position is kept as it is, unlike Unity's SetParent, which by default keeps
        /// the world position.
        /// </summary>
        public void SetParent(Transform p)
        {
            if (parent != null) parent.children.Remove(this);
            parent = p;
            if (p != null) p.children.Add(this);
        }

        public int GetSiblingIndex()
        {
            return parent.children.IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            parent.children.Remove(this);
            parent.children.Insert(Math.Clamp(index, 0, parent.children.Count), this);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(parent.childCount);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Component
    {
        bool awake;
        internal bool started;

        internal object Send(string method)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m == null ? null : m.Invoke(this, null);
        }

        internal void Activate()
        {
            if (!awake)
            {
                awake = true;
                Send("Awake");
            }
            Send("OnEnable");
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return Start((IEnumerator)Send(methodName), methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Start(routine, null);
        }

        Coroutine Start(IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine { owner = this, name = methodName, routine = routine };
            UnityPlayer.coroutines.Add(c);
            c.Next();
            return c;
        }

        public void StopCoroutine(string methodName)
        {
            UnityPlayer.coroutines.RemoveAll(c => c.owner == this && c.name == methodName);
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal double resumeAt;

        /// <summary>
        /// Every yielded value is cast to WaitForSeconds, so yield return null, which in Unity
        /// waits one frame, fails here.
        /// </summary>
        internal void Next()
        {
            if (!routine.MoveNext())
            {
                UnityPlayer.coroutines.Remove(this);
                return;
            }
            resumeAt = UnityPlayer.now + ((WaitForSeconds)routine.Current).seconds;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        /// <summary>
        /// Starts at 60 here; Unity's default is -1, the platform's own rate.
        /// </summary>
        public static int targetFrameRate = 60;
        public static bool isQuitting;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            isQuitting = true;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    /// <summary>
    /// Fixed sizes, unlike Unity, where these report the actual screen.
    /// </summary>
    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Ints only, kept in a key=value text file beside the program, while Unity keeps prefs in
        /// platform storage.
        /// </summary>
        static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, int> Load()
        {
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Load().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            File.Delete(path);
        }
    }

    public struct Color
    {
        public float a;
        public static Color clear = new Color();
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator /(Vector2 v, float d)
        {
            return new Vector2(v.x / d, v.y / d);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class AudioSource : Component
    {
        public bool loop;

        public void Play()
        {
            Debug.Log(name + " plays" + (loop ? " (loop)" : ""));
        }

        public void Stop()
        {
            Debug.Log(name + " stops");
        }
    }

    public class AndroidJavaObject
    {
        object target;

        /// <summary>
        /// Builds the .NET type of that name by reflection and calls its parameterless methods,
        /// instead of a Java object reached through JNI.
        /// </summary>
        public AndroidJavaObject(string className)
        {
            target = Activator.CreateInstance(Type.GetType(className));
        }

        public void Call(string methodName)
        {
            Call<object>(methodName);
        }

        public T Call<T>(string methodName)
        {
            return (T)target.GetType().GetMethod(methodName).Invoke(target, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color;
    }

    public class Text : Component
    {
        string value;

        public string text
        {
            get { return value; }
            set
            {
                this.value = value;
                Debug.Log(name + ": " + value);
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
