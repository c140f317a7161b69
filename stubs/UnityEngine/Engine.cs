// Stand-in for the Unity engine (not the engine): input, time, screen, level loading and the frame
// loop. Engine is the host's side, which Unity keeps to itself: it registers the scenes, loads one
// and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Holds what the host set for the frame about to run.
    public static class Input
    {
        public static readonly HashSet<string> held = new HashSet<string>();
        public static readonly HashSet<string> down = new HashSet<string>();
        public static bool mouseDown;
        public static float mouseX, mouseY;
        public static Vector3 mousePosition;

        public static bool GetKey(string name) => held.Contains(name);

        // A mouse button going down counts, as in Unity.
        public static bool anyKeyDown => down.Count > 0 || mouseDown;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : axisName == "Mouse Y" ? mouseY : 0;
    }

    public static class Time
    {
        public const float frame = 1f / 50;
        static double now;
        public static float timeScale = 1;
        public static float deltaTime { get; private set; }
        public static float time => (float)now;

        internal static void Tick()
        {
            deltaTime = frame * timeScale;
            now += deltaTime;
        }

        internal static void Reset()
        {
            now = 0;
            deltaTime = 0;
            timeScale = 1;
        }
    }

    public static class Screen
    {
        public static int width => 1024;
        public static int height => 768;
        public static bool lockCursor;
    }

    public static class Application
    {
        // The scene changes at the end of the frame.
        public static void LoadLevel(string name) => Engine.pending = name;

        public static void Quit() => Engine.quit = true;
    }

    public static class Engine
    {
        static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string level { get; private set; }
        public static bool quit;
        internal static string pending;
        static List<(SphereCollider, SphereCollider)> touching = new List<(SphereCollider, SphereCollider)>();

        // build creates the scene's objects and sets their fields.
        public static void Register(string name, Action build) => levels[name] = build;

        public static void Start(string name)
        {
            Time.Reset();
            GUI.drawn.Clear();
            Screen.lockCursor = false;
            quit = false;
            pending = null;
            Load(name);
        }

        // The loaded scene's objects go, the new one is built, then each script is awoken.
        public static void Load(string name)
        {
            objects.Clear();
            touching.Clear();
            level = name;
            levels[name]();
            foreach (MonoBehaviour script in Scripts())
                script.Send("Awake");
        }

        public static void Frame()
        {
            Time.Tick();
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Send("Start");
            }
            Triggers();
            foreach (MonoBehaviour script in scripts)
                script.Send("Update");
            GUI.drawn.Clear();
            foreach (MonoBehaviour script in scripts)
                script.Send("OnGUI");
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        // Sphere pairs where at least one is a trigger: entering, staying and leaving.
        static void Triggers()
        {
            List<SphereCollider> colliders = objects.SelectMany(o => o.components).OfType<SphereCollider>().ToList();
            var now = new List<(SphereCollider, SphereCollider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    SphereCollider a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
                        now.Add((a, b));
                }
            foreach (var pair in now)
                Touch(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p)))
                Touch(pair, "OnTriggerExit");
            touching = now;
        }

        static void Touch((SphereCollider a, SphereCollider b) pair, string message)
        {
            foreach (MonoBehaviour script in pair.a.gameObject.components.OfType<MonoBehaviour>().ToList())
                script.Send(message, pair.b);
            foreach (MonoBehaviour script in pair.b.gameObject.components.OfType<MonoBehaviour>().ToList())
                script.Send(message, pair.a);
        }
    }
}
