// Stand-in for the Unity engine: the engine's own part. A frame calls Awake, Start and Update as
// the engine does, resumes coroutines, carries out destroys and a pending scene load; trigger and
// collision messages go to the behaviours of the object entered or touched. Time, input, saved
// preferences, the log and scene loading live here too.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The host's handle on the engine: it starts a scene, runs frames and moves objects into others.</summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static double time;
        static int frame;
        internal static string pendingScene;

        /// <summary>The objects of the active scene.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>A fresh engine on an empty scene of that name: time, input and saved preferences start anew.</summary>
        public static void Reset(string sceneName)
        {
            ClearScene(sceneName);
            time = frame = 0;
            Time.timeScale = 1f;
            Input.acceleration = Vector3.zero;
            PlayerPrefs.prefs.Clear();
        }

        /// <summary>Runs frames for that many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
                Frame();
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            time += Time.deltaTime;
            Each(b => !b.awake, b => { b.awake = true; Call(b, "Awake"); });
            Each(b => b.awake && b.enabled && !b.started, b => { b.started = true; Call(b, "Start"); });
            Each(b => b.started && b.enabled, b => Call(b, "Update"));

            foreach (var routine in routines.ToList())
            {
                if (routine.owner.destroyed || !routine.owner.gameObject.activeSelf)
                    routines.Remove(routine);
                else if (frame >= routine.frame && time >= routine.wake - 1e-6 && !Advance(routine))
                    routines.Remove(routine);
            }

            foreach (var entry in destroys.Where(d => d.due <= time + 1e-6).ToList())
            {
                destroys.Remove(entry);
                entry.target.destroyed = true;
                if (entry.target is GameObject gameObject)
                {
                    objects.Remove(gameObject);
                    gameObject.components.ForEach(c => c.destroyed = true);
                }
                else if (entry.target is Component component)
                    component.gameObject.components.Remove(component);
            }

            if (pendingScene != null)
                ClearScene(pendingScene);
        }

        /// <summary>The mover enters the trigger: OnTriggerEnter(Collider) on the trigger's behaviours.</summary>
        public static void Enter(GameObject mover, GameObject trigger) => Send(trigger, "OnTriggerEnter", mover.GetComponent<Collider>());

        public static void Exit(GameObject mover, GameObject trigger) => Send(trigger, "OnTriggerExit", mover.GetComponent<Collider>());

        /// <summary>The mover touches the object: OnCollisionEnter(Collision) on the object's behaviours.</summary>
        public static void CollisionEnter(GameObject mover, GameObject touched) => Send(touched, "OnCollisionEnter", new Collision(mover));

        public static void CollisionExit(GameObject mover, GameObject touched) => Send(touched, "OnCollisionExit", new Collision(mover));

        internal static void Destroy(Object target, float delay) => destroys.Add((target, time + delay));

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Advance(routine))
                routines.Add(routine);
        }

        internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        static void ClearScene(string sceneName)
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            pendingScene = null;
            SceneManager.activeScene = sceneName;
        }

        /// <summary>Runs the routine to its next yield and says when it resumes; false once it ends.</summary>
        static bool Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
                return false;
            routine.frame = frame + 1;
            routine.wake = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            return true;
        }

        static void Each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
        {
            foreach (var behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
                if (!behaviour.destroyed && behaviour.gameObject.activeSelf && when(behaviour))
                    act(behaviour);
        }

        static void Send(GameObject target, string message, object argument)
        {
            var collider = target.GetComponent<Collider>();
            if (target.destroyed || !target.activeSelf || collider == null || !collider.enabled)
                return;
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList())
                Call(behaviour, message, argument);
        }

        /// <summary>Calls the behaviour's message method, public or private, found by name as the engine finds it.</summary>
        static void Call(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double wake;
        }
    }

    public static class Time
    {
        /// <summary>The scaled length of this frame.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Input
    {
        /// <summary>The device's tilt sensor; the host sets it.</summary>
        public static Vector3 acceleration;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static void SetString(string key, string value) => prefs[key] = value;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static string GetString(string key) => prefs.TryGetValue(key, out var value) ? value as string ?? "" : "";
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string activeScene = "";

        public static Scene GetActiveScene() => new Scene { name = activeScene };

        /// <summary>Loads the scene at the end of the frame: the active scene's objects go.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
    }
}
