// Stand-in for the Unity engine's services and built-in components: Time, Input, PlayerPrefs
// (in memory), Application and SceneManager, Debug, Gizmos, Handheld, Resources, Animation,
// AudioSource, AudioClip, ParticleSystem, Rigidbody2D, SpriteRenderer, Collider2D and Collision2D.
// Nothing is drawn, heard or simulated: each keeps or records what the scripts set, for the host
// to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, smoothDeltaTime;
    }

    public enum KeyCode { None, Escape }

    // The host sets a key for one frame, and the one touch through the mouse.
    public static class Input
    {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool mouseButton;
        public static Vector3 mousePosition;

        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        /// <summary>
        /// Only button 0 can read as held here, and the host sets it through mouseButton; Unity
        /// also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && mouseButton; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }

        public static void DeleteKey(string key) { values.Remove(key); }

        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static string loadedLevelName = "";

        public static void LoadLevel(string name) { EngineHost.LoadScene(name); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public static class Handheld
    {
        public static int Vibrations;

        public static void Vibrate() { Vibrations++; }
    }

    public sealed class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    // The assets of the project's Resources folders, by path; a host adds those it has.
    public static class Resources
    {
        public static Dictionary<string, Object> Assets = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            Assets.TryGetValue(path, out asset);
            return asset as T;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        public static List<AudioClip> PlayedAtPoint = new List<AudioClip>();

        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool loop;

        public bool isPlaying { get; private set; }

        /// <summary>
        /// Unlike Unity, Play here sets isPlaying even with no clip, and it stays true until Pause
        /// or Stop, even after a clip that does not loop would have ended.
        /// </summary>
        public void Play() { isPlaying = true; }

        public void Pause() { isPlaying = false; }

        public void Stop() { isPlaying = false; }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayedAtPoint.Add(clip); }
    }

    public sealed class Animation : Behaviour
    {
        // The clip that plays, or null.
        public string playing { get; private set; }

        /// <summary>
        /// Unity returns false for a clip the Animation does not have; this stub accepts any name
        /// and always returns true.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }

        public void Stop(string name)
        {
            if (playing == name)
                playing = null;
        }
    }

    public sealed class ParticleSystem : Component
    {
        bool emissionEnabled = true;

        public bool isPaused { get; private set; }

        public EmissionModule emission { get { return new EmissionModule(this); } }

        public void Pause() { isPaused = true; }

        public struct EmissionModule
        {
            readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system) { this.system = system; }

            public bool enabled { get { return system.emissionEnabled; } set { system.emissionEnabled = value; } }
        }
    }

    public sealed class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
    }

    public sealed class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public class Collider2D : Behaviour { }

    public sealed class Collision2D
    {
        readonly Collider2D other;

        public Collision2D(Collider2D other) { this.other = other; }

        public GameObject gameObject { get { return other.gameObject; } }

        public Transform transform { get { return other.transform; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { EngineHost.LoadScene(sceneName); }
    }
}

// Declared so that the scripts' `using UnityEngine.UI;` resolves; they use none of its types.
namespace UnityEngine.UI { }
