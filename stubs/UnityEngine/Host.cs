// Part of the Unity stand-in, and not Unity's API: it plays the engine's part for a program that
// runs the game's scripts. Scenes are registered by name in build order; a load ends every object
// not kept by DontDestroyOnLoad, runs the scene's builder, then wakes and starts the scripts of
// active objects. Each frame calls Start on scripts woken since, then Update, then resumes coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public double resumeAt;
            public int frame;
        }

        internal static readonly List<string> names = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static string pending;
        static bool building;
        static double time;
        static int frame;

        /// <summary>The keys that Input.GetKey finds held.</summary>
        public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
        /// <summary>The keys that Input.GetKeyDown finds pressed; cleared at the end of each frame.</summary>
        public static readonly HashSet<KeyCode> Down = new HashSet<KeyCode>();
        public static int Level { get; private set; }
        public static bool HasQuit { get; internal set; }

        public static string Scene
        {
            get { return names[Level]; }
        }

        /// <summary>The objects of the loaded scene, without those kept by DontDestroyOnLoad.</summary>
        public static IEnumerable<GameObject> Objects
        {
            get { return objects.Where(o => !o.kept).ToList(); }
        }

        public static void Register(string name, Action build)
        {
            if (!builders.ContainsKey(name))
                names.Add(name);
            builders[name] = build;
        }

        /// <summary>Ends every object, kept ones too, clears PlayerPrefs and sets time back.</summary>
        public static void Reset()
        {
            foreach (GameObject gameObject in objects.ToList())
                Destroy(gameObject);
            PlayerPrefs.values.Clear();
            Held.Clear();
            Down.Clear();
            Time.timeScale = 1;
            HasQuit = false;
            pending = null;
        }

        public static void Load(string name)
        {
            pending = null;
            foreach (GameObject gameObject in Objects)
                Destroy(gameObject);
            Level = names.IndexOf(name);
            Console.WriteLine("scene " + name);
            building = true;
            builders[name]();
            building = false;
            foreach (GameObject gameObject in objects.Where(o => o.activeSelf).ToList())
                Wake(gameObject);
            StartScripts();
        }

        /// <summary>
        /// Runs one frame of the given length, in unscaled seconds. Input, such as a button pressed
        /// or the truck running into something, comes after the frame's Start calls, before Update.
        /// </summary>
        public static void Frame(double seconds, Action input = null)
        {
            frame++;
            double scaled = seconds * Time.timeScale;
            Time.deltaTime = (float)scaled;
            time += scaled;
            StartScripts();
            if (input != null)
                input();
            foreach (MonoBehaviour script in Scripts())
            {
                if (Running(script))
                    Call(script, "Update");
            }
            foreach (Routine routine in routines.ToList())
            {
                if (routine.frame < frame && time >= routine.resumeAt - 1e-9 && routines.Remove(routine))
                    Step(routine);
            }
            Down.Clear();
            if (pending != null)
                Load(pending);
        }

        static void StartScripts()
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && Running(script))
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Running(MonoBehaviour script)
        {
            return script && script.gameObject.activeSelf;
        }

        internal static void Wake(GameObject gameObject)
        {
            if (building)
                return;
            foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.awoken && Running(script))
                {
                    script.awoken = true;
                    Call(script, "Awake");
                }
            }
        }

        internal static void Step(Routine routine)
        {
            if (!routine.routine.MoveNext())
                return;
            WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
            routine.resumeAt = time + (wait != null ? wait.seconds : 0);
            routine.frame = frame;
            routines.Add(routine);
        }

        internal static void StopCoroutines(GameObject gameObject)
        {
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
        }

        internal static void Destroy(GameObject gameObject)
        {
            gameObject.destroyed = true;
            foreach (Component component in gameObject.components)
                component.destroyed = true;
            objects.Remove(gameObject);
            StopCoroutines(gameObject);
        }

        internal static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
                return null;
            return info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : args, null);
        }
    }
}
