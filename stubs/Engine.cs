// Stand-in for the Unity engine (not available here): the scene, the frame loop with coroutines and
// trigger contacts, and the input, screen, clock and log that the scripts read. Engine is the host's
// side: the example program builds scenes through it, hands it input and runs its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static string pendingScene;
        internal static float mouseX, mouseY;
        internal static Touch[] touches = new Touch[0];
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(BoxCollider, BoxCollider)> contacts = new HashSet<(BoxCollider, BoxCollider)>();
        static int frameCount;

        /// <summary>Builds the scene of the given name; called by LoadScene.</summary>
        public static Action<string> BuildScene;
        public static string SceneName { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Takes an object and its children out of the scene, to be copied by Instantiate.</summary>
        public static void Prefab(GameObject original)
        {
            objects.Remove(original);
            foreach (Transform child in original.transform) Prefab(child.gameObject);
        }

        /// <summary>Every scene object goes, then BuildScene makes the new scene.</summary>
        public static void LoadScene(string name)
        {
            objects.ForEach(o => o.gone = true);
            objects.Clear();
            routines.Clear();
            contacts.Clear();
            SceneName = name;
            BuildScene(name);
        }

        /// <summary>Mouse movement for the next frame only.</summary>
        public static void Mouse(float x, float y)
        {
            mouseX = x;
            mouseY = y;
        }

        /// <summary>A touch for the next frame only.</summary>
        public static void Touch(TouchPhase phase, float x, float y)
        {
            touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
        }

        /// <summary>
        /// One frame of 1/60 s: Start, the player's button press (as Unity's event system, after
        /// Start), trigger contacts, Update, coroutines, end of frame.
        /// </summary>
        public static void Frame(Action press = null)
        {
            frameCount++;
            Time.time = frameCount / 60f;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            press?.Invoke();
            Contacts();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.Gone && behaviour.gameObject.activeInHierarchy && behaviour.enabled) Send(behaviour, "Update");
            }
            foreach (Routine routine in routines.ToList())
            {
                if (routine.wait == null ? routine.frame < frameCount : routine.wait is WaitForSeconds && Time.time >= routine.until) Advance(routine);
            }
            foreach (Routine routine in routines.Where(r => r.wait is WaitForEndOfFrame).ToList()) Advance(routine);
            foreach (GameObject gone in destroyed) Remove(gone);
            destroyed.Clear();
            if (pendingScene != null) LoadScene(pendingScene);
            pendingScene = null;
            Mouse(0, 0);
            touches = new Touch[0];
        }

        internal static List<BoxCollider> Colliders() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<BoxCollider>()).ToList();

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        /// <summary>A trigger box that newly overlaps a solid box tells the trigger's scripts.</summary>
        static void Contacts()
        {
            List<BoxCollider> boxes = Colliders();
            HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
            foreach (BoxCollider trigger in boxes.Where(b => b.isTrigger))
            {
                foreach (BoxCollider solid in boxes.Where(b => !b.isTrigger && trigger.Overlaps(b)))
                {
                    now.Add((trigger, solid));
                    if (contacts.Contains((trigger, solid))) continue;
                    foreach (MonoBehaviour behaviour in trigger.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, "OnTriggerEnter", solid);
                }
            }
            contacts = now;
        }

        static void Remove(GameObject gone)
        {
            gone.gone = true;
            objects.Remove(gone);
            foreach (Transform child in gone.transform) Remove(child.gameObject);
        }

        /// <summary>Calls a message by name, private ones too; an exception is printed and the frame goes on.</summary>
        public static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(behaviour, arguments);
            }
            catch (TargetInvocationException e)
            {
                Report(behaviour, message, e.InnerException);
            }
        }

        static void Report(MonoBehaviour behaviour, string where, Exception e) =>
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + behaviour.GetType().Name + "." + where + ")");

        /// <summary>Runs to the first yield at once.</summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            try
            {
                if (!routine.owner.Gone && routine.body.MoveNext())
                {
                    routine.wait = routine.body.Current;
                    routine.frame = frameCount;
                    routine.until = Time.time + ((routine.wait as WaitForSeconds)?.seconds ?? 0);
                    return;
                }
            }
            catch (Exception e)
            {
                Report(routine.owner, routine.body.GetType().Name, e);
            }
            routines.Remove(routine);
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public object wait;
            public int frame;
            public float until;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public enum TouchPhase
    {
        Began,
        Ended
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches => Engine.touches;

        public static float GetAxis(string axisName) => axisName == "Mouse X" ? Engine.mouseX : axisName == "Mouse Y" ? Engine.mouseY : 0;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>Excludes max.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        /// <summary>The stand-in plays the phone, not the editor.</summary>
        public static bool isEditor => false;

        /// <summary>The app's package name, as the game's store link gives it.</summary>
        public static string identifier => "com.example.buildcraftexploration";

        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName;
    }
}
