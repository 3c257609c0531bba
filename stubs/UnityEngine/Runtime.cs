// Stand-in for the Unity engine's runtime services (Time, Input, PlayerPrefs, Application, Debug,
// scenes): a plain stand-in that runs the game's scripts, not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        /// <summary>Keeps its value across scene loads, as in Unity.</summary>
        public static float timeScale = 1f;
    }

    public enum KeyCode { Escape, LeftArrow, P }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum RuntimePlatform { Android }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        // Stand-in's own: the host sets the keys (by name, a KeyCode as its lower-case name) and the
        // touches of the next frame; down, up and touches last one frame, held until removed.
        public static readonly HashSet<string> held = new HashSet<string>();
        public static readonly HashSet<string> down = new HashSet<string>();
        public static readonly HashSet<string> up = new HashSet<string>();
        public static Touch[] touches = new Touch[0];

        public static bool GetKey(KeyCode key) { return GetKey(key.ToString().ToLower()); }
        public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLower()); }
        public static bool GetKeyUp(KeyCode key) { return GetKeyUp(key.ToString().ToLower()); }
        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKeyDown(string name) { return down.Contains(name); }
        public static bool GetKeyUp(string name) { return up.Contains(name); }
        public static Touch GetTouch(int index) { return touches[index]; }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            touches = new Touch[0];
        }

        internal static void Clear()
        {
            EndFrame();
            held.Clear();
        }
    }

    /// <summary>Held in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        // Stand-in's own: what the scripts asked of the host.
        public static bool quitCalled;
        public static string openedURL;

        public static void Quit()
        {
            quitCalled = true;
            Debug.Log("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Debug.Log("Application.OpenURL " + url);
        }

        public static int loadedLevel { get { return SceneManagement.SceneManager.GetActiveScene().buildIndex; } }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Counts unscaled time, so it ends while timeScale is 0.</summary>
    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    public class Coroutine { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    /// <summary>There are no scene files: a loaded scene starts empty. Scenes get build indices in
    /// the order they are first named, "main scene" first.</summary>
    public static class SceneManager
    {
        static readonly List<string> build = new List<string> { "main scene" };
        internal static Scene active = ByIndex(0);

        public static Scene GetActiveScene() { return active; }
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string name)
        {
            if (!build.Contains(name)) build.Add(name);
            Frames.requested = ByIndex(build.IndexOf(name));
        }
        public static void LoadScene(int index) { Frames.requested = ByIndex(index); }

        internal static Scene ByIndex(int index)
        {
            while (build.Count <= index) build.Add("scene " + build.Count);
            return new Scene { name = build[index], buildIndex = index };
        }
    }
}
