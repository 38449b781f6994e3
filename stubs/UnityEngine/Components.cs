// A stand-in for the Unity engine: the built-in components and the engine's services that the scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class RuntimeAnimatorController : Object { }

    public class Camera : Behaviour
    {
        public float aspect = 1.6f;

        /// <summary>The camera on the active object tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.ActiveObjects())
                    if (go.tag == "MainCamera" && go.GetComponent<Camera>() is Camera camera) return camera;
                return null;
            }
        }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        /// <summary>The state that it was last told to play.</summary>
        public string state { get; private set; }
        public void Play(string stateName) => state = stateName;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    /// <summary>There is no sound device: it records whether it plays.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        float playedAt;
        /// <summary>Seconds played since Play, in real time; with no clip, nothing ends it but Stop.</summary>
        public float time => isPlaying ? Time.realtimeSinceStartup - playedAt : 0f;
        public void Play() { isPlaying = true; playedAt = Time.realtimeSinceStartup; }
        public void Stop() => isPlaying = false;
    }

    /// <summary>Alive for one second of game time after its object is enabled.</summary>
    public class ParticleSystem : Component
    {
        float enabledAt;
        internal override void Activated() => enabledAt = Time.time;
        public bool IsAlive(bool withChildren) => Time.time - enabledAt < 1f;
    }

    /// <summary>Turned off, it loses its contacts: turned on again where it overlaps, it enters anew.</summary>
    public class Collider2D : Behaviour
    {
        internal override void Disabled() => Host.Separate(this);
    }

    /// <summary>A circle of diameter 1, scaled by its object.</summary>
    public class CircleCollider2D : Collider2D { }

    /// <summary>A 1×1 box, scaled by its object.</summary>
    public class BoxCollider2D : Collider2D { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A wait in real time, which runs on while timeScale is 0.</summary>
    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 800;
    }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        /// <summary>In pixels, 0,0 at the bottom left.</summary>
        public Vector2 position;
    }

    public static class Input
    {
        internal static Vector2? touch;
        internal static KeyCode pressed, down;
        public static Vector3 acceleration { get; internal set; }
        public static int touchCount => touch.HasValue ? 1 : 0;
        public static Touch GetTouch(int index) => new Touch { position = touch.Value };
        /// <summary>True in the one frame after the key was pressed.</summary>
        public static bool GetKeyDown(KeyCode key) => down == key;
    }

    public static class Application
    {
        public static int loadedLevel => Host.loadedLevel;
        public static void LoadLevel(int index) => Host.RequestLoad(index, null);
        public static void LoadLevel(string name) => Host.RequestLoad(Host.SceneIndex(name), null);
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation operation = new AsyncOperation();
            Host.RequestLoad(Host.SceneIndex(name), operation);
            return operation;
        }
        public static void Quit() => Host.quit = true;
    }

    /// <summary>
    /// Kept in a plain text file, one "key=value" a line, at the path in the environment variable
    /// PLAYERPREFS, else playerprefs.txt in the working folder. The first read loads it.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") is string path && path.Length > 0 ? path : "playerprefs.txt";

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(Path))
                    foreach (string line in File.ReadAllLines(Path))
                    {
                        int split = line.IndexOf('=');
                        if (split > 0) values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                    }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out string s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) =>
            Values.TryGetValue(key, out string s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in Values) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(Path, lines);
        }

        internal static void Forget() => values = null;
    }
}
