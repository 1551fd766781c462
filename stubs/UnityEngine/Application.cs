// Stand-in for the Unity engine: the player loop, time, coroutines, input, logging and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<(Object obj, double at)> doomed = new List<(Object, double)>();
        public static bool isQuitCalled;

        /// <summary>
        /// Only sets a flag that the caller's loop checks; Unity's Quit closes the running
        /// application.
        /// </summary>
        public static void Quit() => isQuitCalled = true;
        public static int loadedLevel => SceneManager.scenes.FindIndex(s => s.name == SceneManager.activeScene);
        public static void LoadLevel(int index) => SceneManager.LoadScene(SceneManager.scenes[index].name);

        // One frame of Unity's player loop: fixed steps with physics, Update, coroutines, then destroys and scene loads.
        public static void RunFrame(float deltaTime)
        {
            Time.frameCount++;
            Time.now += deltaTime * Time.timeScale;
            while (Time.fixedNow + Time.fixedDeltaTime <= Time.now)
            {
                Time.fixedNow += Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Each("FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
            }
            Time.deltaTime = deltaTime * Time.timeScale;
            Each("Update");
            foreach (var r in coroutines.ToArray())
                if (r.owner == null || r.frame < Time.frameCount && Time.now >= r.at && !r.Step()) coroutines.Remove(r);
            foreach (var d in doomed.Where(d => d.at <= Time.now).ToArray())
            {
                doomed.Remove(d);
                Object.Kill(d.obj);
            }
            if (SceneManager.pending != null) SceneManager.Load();
            Input.down.Clear();
        }

        static void Each(string message)
        {
            foreach (var m in GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray())
            {
                if (m.destroyed) continue;
                if (!m.started)
                {
                    m.started = true;
                    m.Send("Start");
                }
                m.Send(message);
            }
        }
    }

    public static class Time
    {
        internal static double now, fixedNow;
        internal static int frameCount;
        /// <summary>
        /// A constant here; Unity's fixedDeltaTime also starts at 0.02 but can be set.
        /// </summary>
        internal const float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time => (float)now;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double at;
        internal int frame;

        // Runs the routine to its next yield; false when it has ended.
        internal bool Step()
        {
            try
            {
                if (!routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return false;
            }
            frame = Time.frameCount;
            at = routine.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
            return true;
        }
    }

    public enum KeyCode { A, D, W, Space, Escape, UpArrow, LeftArrow, RightArrow }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>();
        internal static HashSet<string> down = new HashSet<string>();

        // Holds these keys (KeyCode names) and buttons (such as "Fire1") from now on, each going down this frame.
        public static void Hold(params string[] names)
        {
            held = new HashSet<string>(names);
            down = new HashSet<string>(names);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        /// <summary>
        /// Jumps straight to -1, 0 or 1, and any other axis name gives 0; Unity's default
        /// Horizontal axis eases towards its value.
        /// </summary>
        public static float GetAxis(string axisName) => axisName != "Horizontal" ? 0f
            : (GetKey(KeyCode.D) || GetKey(KeyCode.RightArrow) ? 1f : 0f) - (GetKey(KeyCode.A) || GetKey(KeyCode.LeftArrow) ? 1f : 0f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static string pending;
        public static string activeScene { get; private set; } = "";

        // Registers a scene in build order; build makes its objects, as the scene file would.
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        public static void LoadScene(string sceneName) => pending = sceneName;

        internal static void Load()
        {
            foreach (var g in GameObject.all.ToArray()) Object.Kill(g);
            activeScene = pending;
            pending = null;
            scenes.FirstOrDefault(s => s.name == activeScene).build?.Invoke();
        }
    }
}
