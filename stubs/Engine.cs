// Stand-in for the Unity engine: its services that the scripts call, and the frame loop that
// the engine runs, for the start and the tests. Nothing is rendered and there is no physics:
// a collision is delivered with GameObject.SendMessage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();

        /// <summary>
        /// Runs Start once before the first Update of each enabled script, then Update; an
        /// exception is logged and the frame goes on. Objects destroyed during the frame go at its end.
        /// </summary>
        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (var obj in scene.ToArray())
                foreach (var script in obj.components.ToArray())
                    if (script is MonoBehaviour behaviour && behaviour.enabled)
                    {
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            Call(behaviour, "Start");
                        }
                        Call(behaviour, "Update");
                    }
            foreach (var obj in destroying)
            {
                obj.destroyed = true;
                scene.Remove(obj);
            }
            destroying.Clear();
        }

        /// <summary>
        /// Calls a script's method by name, public or not, if it has one.
        /// </summary>
        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            try
            {
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(script.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; set; } = 1f / 60;
        public static float time { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static bool leftButton { get; set; }

        public static bool GetMouseButton(int button) => button == 0 && leftButton;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => flags[name] = value;

        public bool GetBool(string name) => flags.TryGetValue(name, out var value) && value;
    }

    public class Collision
    {
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    /// <summary>
    /// A prefab is a file Resources/PATH.prefab beside the program: a line per component, its
    /// type's full name and then the fields that the prefab sets, as name=value.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        public static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var prefab)) return prefab;
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file)) return null;
            prefab = new GameObject(Path.GetFileName(path));
            Engine.scene.Remove(prefab);
            foreach (var line in File.ReadAllLines(file))
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                var type = Type.GetType(words[0]);
                var component = prefab.AddComponent(type);
                for (int i = 1; i < words.Length; i++)
                {
                    var pair = words[i].Split('=');
                    var field = type.GetField(pair[0]);
                    field.SetValue(component, Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
                }
            }
            return loaded[path] = prefab;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The code that builds each scene, by build index; the start sets it.
        /// </summary>
        public static Action[] scenes;

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var obj in Engine.scene) obj.destroyed = true;
            Engine.scene.Clear();
            scenes[sceneBuildIndex]();
        }
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.Playables { }

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text { get; set; }
    }
}
