// Stand-in for the engine's player loop (not the engine itself). It takes the build settings,
// loads scenes, runs frames in the engine's order and hands a person's taps, keys and the car's
// collisions to the scripts. The start and the tests drive the game through it alike.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 1 / 30f;
        public static List<GameObject> Objects { get; } = new List<GameObject>();
        /// <summary>What the last OnGUI pass drew, in order.</summary>
        public static List<Drawn> Drawn { get; } = new List<Drawn>();
        internal static (string name, Action build)[] buildSettings;
        internal static int pendingLevel = -1;
        internal static (float x, float y)? tap;
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static float time;

        /// <summary>Starts a new run: empty preferences, the scene at index 0, and its first frame.</summary>
        public static void Play((string name, Action build)[] scenes)
        {
            buildSettings = scenes;
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            AudioListener.volume = 1;
            time = 0;
            pendingLevel = 0;
            LoadPending();
            Frame();
        }

        /// <summary>
        /// Start on new components, Update, the Invoke calls that came due, then OnGUI, on the
        /// components of active objects; a requested scene load ends the frame.
        /// </summary>
        public static void Frame()
        {
            Time.deltaTime = frameTime * Time.timeScale;
            time += Time.deltaTime;
            foreach (Component component in Active())
                if (started.Add(component))
                    Send(component, "Start");
            foreach (Component component in Active())
                Send(component, "Update");
            foreach (var call in invokes.Where(call => call.due <= time).ToList())
            {
                invokes.Remove(call);
                Send(call.target, call.method);
            }
            Drawn.Clear();
            foreach (Component component in Active())
                Send(component, "OnGUI");
            tap = null;
            pressed.Clear();
            LoadPending();
        }

        /// <summary>A tap at a pixel (origin top left), then one frame.</summary>
        public static void Tap(float x, float y)
        {
            tap = (x, y);
            Frame();
        }

        /// <summary>A key pressed for one frame.</summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
            Frame();
        }

        public static void Wait(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / frameTime); frame++)
                Frame();
        }

        /// <summary>The physics' report that one object ran into another, then one frame.</summary>
        public static void Collide(GameObject hit, GameObject other)
        {
            Collision collision = new Collision { collider = other.GetComponent<Collider>() };
            foreach (Component component in hit.components.ToList())
                Send(component, "OnCollisionEnter", collision);
            Frame();
        }

        internal static void Invoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add((target, method, time + delay));
        }

        /// <summary>Calls a message by name, public or private, where the component has it.</summary>
        internal static void Send(Component target, string message, params object[] arguments)
        {
            target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, arguments);
        }

        internal static void Print(string line)
        {
            Console.WriteLine(line);
        }

        static List<Component> Active()
        {
            return Objects.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components).ToList();
        }

        static void LoadPending()
        {
            int index = pendingLevel;
            pendingLevel = -1;
            if (index < 0 || index >= buildSettings.Length)
                return;
            Objects.Clear();
            invokes.Clear();
            started.Clear();
            Application.loadedLevel = index;
            Application.loadedLevelName = buildSettings[index].name;
            Print("scene " + buildSettings[index].name);
            buildSettings[index].build();
        }
    }
}
