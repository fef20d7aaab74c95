// Stand-in for the Unity engine: screen, time, input, sound, resources, saved settings and the application.
// The host sets the frame's input; sounds played, URLs opened, levels asked for and quitting are logged.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480, whereas Unity reports the real window or display size.
        /// </summary>
        public static int width => 800;

        public static int height => 480;

        public static ScreenOrientation orientation;
    }

    public enum ScreenOrientation
    {
        LandscapeLeft
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1f, timeSinceLevelLoad;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition;

        // The mouse button went down and up this frame.
        public static bool clicked;

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
    }

    public struct Touch
    {
        public int fingerId;

        public Vector2 position;

        public TouchPhase phase;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended
    }

    public enum KeyCode
    {
        Escape
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1f;

        public AudioClip clip;

        public void PlayOneShot(AudioClip sound) => Engine.Log(name + " plays " + sound?.name);

        public void PlayDelayed(float delay) => Engine.Log(name + " plays " + clip?.name + " after " + delay + "s");
    }

    // Loads what lies under Assets/Resources beside the program: .png as Texture2D, .wav as AudioClip, .ttf as Font.
    public static class Resources
    {
        static readonly string folder = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources");

        public static Object Load(string path)
        {
            string file = Path.Combine(folder, path);
            if (File.Exists(file + ".png"))
                return new Texture2D { name = path };
            if (File.Exists(file + ".wav"))
                return new AudioClip { name = path };
            if (File.Exists(file + ".ttf"))
                return new Font { name = path };
            return null;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        /// <summary>
        /// Does nothing, since the values live only in memory for this run, whereas Unity writes
        /// them to disk.
        /// </summary>
        public static void Save()
        {
        }

        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static int loadedLevel;

        public static string loadedLevelName;

        // The level asked for this frame, a build index or a scene name; the host loads it when the frame ends.
        public static string levelAsked;

        public static void LoadLevel(int index) => LoadLevel(index.ToString());

        public static void LoadLevel(string name)
        {
            levelAsked = name;
            Engine.Log("LoadLevel " + name);
        }

        public static void OpenURL(string url) => Engine.Log("OpenURL " + url);

        public static void Quit() => Engine.Log("Quit");
    }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Engine.Log("Handheld.SetActivityIndicatorStyle " + style);

        public static void StartActivityIndicator() => Engine.Log("Handheld.StartActivityIndicator");
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(float value) => (int)value;
    }
}
