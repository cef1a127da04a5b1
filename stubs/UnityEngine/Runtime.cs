// Stand-in for the Unity engine (not the engine itself): time, screen, input, camera, resources,
// saved preferences, scene loading and logging, as src/ calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime
        {
            get { return Engine.Step; }
        }

        public static float time { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height start at 1024 by 768 and can be set here, unlike Unity, where they are
        /// read-only and report the real window size.
        /// </summary>
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        public static float dpi { get; set; } = 96f;
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
    }

    public class Camera : Behaviour
    {
        // World units per screen pixel of this plain, flat camera.
        internal const float UnitsPerPixel = 0.1f;

        public float fieldOfView { get; set; } = 60f;

        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // This is a flat mapping around the camera's position that ignores fieldOfView and
            // rotation, unlike Unity, which projects through the camera.
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x - Screen.width / 2f) * UnitsPerPixel,
                eye.y + (position.y - Screen.height / 2f) * UnitsPerPixel, eye.z + position.z);
        }
    }

    public static class Resources
    {
        // The prefab registered under that name, else a blank placeholder of that name.
        public static Object Load(string path)
        {
            // A missing name yields a placeholder, unlike Unity, which returns null.
            return Engine.prefabs.TryGetValue(path, out GameObject prefab) ? prefab : Engine.RegisterPrefab(path, null);
        }
    }

    // Kept in a file whose path is the setting PLAYERPREFS_PATH (default: a file in the home folder).
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> values;

        internal static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".traintrack-playerprefs");
            }
        }

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath)
                        ? File.ReadAllLines(FilePath).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1]))
                        : new Dictionary<string, int>();
                }
                return values;
            }
        }

        internal static void Reload()
        {
            values = null;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Engine.pendingScene = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Report(Engine.Logged, Convert.ToString(message));
        }

        public static void LogWarning(object message)
        {
            Engine.Report(Engine.Logged, "Warning: " + message);
        }

        public static void LogError(object message)
        {
            Engine.Report(Engine.Logged, "Error: " + message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal System.Collections.IEnumerator routine;
        internal float resumeAt;
        internal bool done;
    }
}
