// A plain stand-in for the Unity engine, which no registry serves: only the members that the
// game's scripts and the example host call, with Engine as the host's side of the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static string[] scenes;
        public static Action<string> build;
        public static List<GameObject> objects = new List<GameObject>();
        static List<IEnumerator> waiting = new List<IEnumerator>();
        internal static string load;

        /// <summary>
        /// Drops every object of the scene and has the host build the named one.
        /// </summary>
        public static void Load(string name)
        {
            objects.Clear();
            waiting.Clear();
            load = null;
            build(name);
        }

        public static void Frame(float step)
        {
            Time.deltaTime = step;
            // Here FixedUpdate runs exactly once per Frame, whereas Unity runs it on its own fixed
            // timestep, zero or more times a frame.
            foreach (string phase in new string[] { "Start", "FixedUpdate", "Update" })
            {
                foreach (GameObject go in objects.ToArray())
                {
                    if (!go.activeSelf)
                    {
                        continue;
                    }
                    foreach (Component c in go.components.ToArray())
                    {
                        // Start runs once, before the behaviour's first FixedUpdate and Update.
                        MonoBehaviour b = c as MonoBehaviour;
                        if (b != null && b.started == (phase != "Start"))
                        {
                            b.started = true;
                            Call(b, phase);
                        }
                    }
                }
            }
            List<IEnumerator> resume = waiting;
            waiting = new List<IEnumerator>();
            // The value a coroutine yields is ignored here: every routine resumes once per Frame,
            // after Update. Unity times each resume by the yielded instruction.
            foreach (IEnumerator routine in resume)
            {
                Run(routine);
            }
            if (load != null)
            {
                Load(load);
            }
        }

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add(routine);
            }
        }

        internal static void Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(target, args);
            }
        }
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Engine.objects.Add(this);
            foreach (Type t in types)
            {
                Component c = (Component)Activator.CreateInstance(t);
                c.gameObject = this;
                components.Add(c);
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)c;
                }
            }
            return null;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// If no component has the method, nothing happens here, while Unity by default logs an
        /// error when a message finds no receiver.
        /// </summary>
        public void SendMessage(string method, object arg)
        {
            foreach (Component c in components)
            {
                Engine.Call(c, method, arg);
            }
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
            {
                if (go.activeSelf && go.name == name)
                {
                    return go;
                }
            }
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public static void Destroy(GameObject obj)
        {
            // This removes the object at once, while Unity's Destroy takes effect only after the
            // current frame's updates.
            Engine.objects.Remove(obj);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(routine);
        }
    }

    public class Collider2D : Component
    {
    }

    public class Sprite
    {
        public string name;
    }

    public class WaitForEndOfFrame
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only, unlike Unity's PlayerPrefs, which persist between runs.
        /// </summary>
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            Engine.load = Engine.scenes[index];
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string name)
        {
            Engine.load = name;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }
}
