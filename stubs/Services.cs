// Stand-in for Unity's services the scripts call: PlayerPrefs (in memory), Application, Input
// (host hooks: the mousePosition setter and PressMouseButton), Resources (host hook Add), Debug,
// AudioSource (no sound device) and Renderer with its own Material.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    public static class Input
    {
        internal static HashSet<int> down = new HashSet<int>();
        public static Vector3 mousePosition { get; set; }
        public static bool GetMouseButtonDown(int button) => down.Contains(button);
        // Host hook: the button counts as pressed down during the next Engine.Step only.
        public static void PressMouseButton(int button) => down.Add(button);
    }

    public static class Resources
    {
        static Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static Object Load(string path) => assets.TryGetValue(path, out var asset) ? asset : null;

        // Host hook: registers an asset; a GameObject leaves the scene and becomes a prefab.
        public static void Add(string path, Object asset)
        {
            if (asset is GameObject g) Engine.Leave(g);
            assets[path] = asset;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        internal override Component CopyTo(GameObject target)
        {
            var copy = (Renderer)base.CopyTo(target);
            copy.material = new Material { color = material.color };
            return copy;
        }
    }
}
