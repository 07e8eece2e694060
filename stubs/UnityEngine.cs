// Stand-in for the Unity engine, with only the members that src/ and host/ call.
// What only the engine can do prints one line instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Keeps every object in one static scene list and calls component methods by name through
    /// reflection.
    /// </summary>
    public class Object
    {
        public string name;
        /// <summary>
        /// Removes the object from the scene at once, while Unity destroys it only after the
        /// current frame's updates.
        /// </summary>
        public static void Destroy(Object obj) { GameObject.scene.Remove(obj as GameObject); }
        public static void DontDestroyOnLoad(Object obj) { }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        private List<MonoBehaviour> components = new List<MonoBehaviour>();
        public string tag;
        public bool activeSelf = true;

        public GameObject(string name) { this.name = name; scene.Add(this); }
        public static GameObject Find(string name) { return scene.Find(o => o.name == name); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return scene.FindAll(o => o.tag == tag).ToArray(); }
        public void SetActive(bool value) { activeSelf = value; }
        public T GetComponent<T>() where T : MonoBehaviour { return (T)components.Find(c => c is T); }
        /// <summary>
        /// A missing method is skipped silently, while Unity's SendMessage logs an error when
        /// nothing receives it.
        /// </summary>
        public void SendMessage(string methodName) { components.ForEach(c => Call(c, methodName)); }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Call(component, "Awake");
            return component;
        }

        private static void Call(MonoBehaviour component, string methodName)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class MonoBehaviour : Object { public GameObject gameObject; }

    // Each key is a file of its name in the working folder.
    public static class PlayerPrefs
    {
        public static bool HasKey(string key) { return File.Exists(key); }
        public static int GetInt(string key) { return HasKey(key) ? int.Parse(File.ReadAllText(key)) : 0; }
        public static void SetInt(string key, int value) { File.WriteAllText(key, value.ToString()); }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { Console.WriteLine("LoadLevel " + name); }
        public static void LoadLevel(int index) { Console.WriteLine("LoadLevel " + index); }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
        public static void Quit() { Console.WriteLine("Quit"); Environment.Exit(0); }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static KeyCode released;
        public static bool GetKeyUp(KeyCode key) { return key == released; }
    }

    public class AudioSource : MonoBehaviour { public void Play() { Console.WriteLine("Play " + gameObject.name); } }
    public static class AudioListener { public static float volume = 1; }

    public class Animator : MonoBehaviour
    {
        private Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools[name]; }
    }

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Sprite sprite; }
    public class Text : MonoBehaviour { public string text; }
}
