// Stand-in for the game engine, which is not rebuilt here: only what src/ and Program.cs use.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Finds only non-public methods of this one class and throws when none matches, unlike
        /// Unity, which also calls public ones on every script of the object and only logs a
        /// missing receiver.
        /// </summary>
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static class Mathf { public static float Sign(float f) => f >= 0f ? 1f : -1f; }
    public static class Time { public static float deltaTime; }

    public static class Input
    {
        public static string[] buttonsDown = { };
        public static bool GetButtonDown(string buttonName) => Array.IndexOf(buttonsDown, buttonName) >= 0;
    }

    public class Transform
    {
        public Vector3 position, eulerAngles;
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class GameObject
    {
        public bool activeSelf = true;
        public void SetActive(bool value) => activeSelf = value;
    }

    public class Sprite { public string name; }
    public class AudioClip { public string name; }
    public class SpriteRenderer { public Sprite sprite; }

    public class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("sound " + clip.name);
    }

    public class ParticleSystem
    {
        public bool isPlaying;
        public MainModule main = new MainModule();
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public class MainModule { public float startSizeMultiplier = 1f, startSpeedMultiplier = 1f; }
    }
}

namespace UnityEngine.UI { public class Text { public string text; } }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int? sceneAsked;
        public static void LoadScene(int sceneBuildIndex) => sceneAsked = sceneBuildIndex;
    }
}
