// Stand-in for Unity's runtime services: Time (one fixed step of 0.02 s a frame), Input (the
// host's taps and drags), Screen, Application, Debug (errors are kept for the tests), PlayerPrefs
// (kept in a file, as on a device) and Resources (a blank placeholder asset named after its path).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        static long frameCount;

        public static float fixedDeltaTime { get { return 0.02f; } }
        public static float deltaTime { get { return 0.02f; } }
        public static float time { get { return (float)(frameCount * 0.02); } }

        internal static void Advance()
        {
            frameCount++;
        }
    }

    public static class Input
    {
        internal static bool pressedThisFrame;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && pressedThisFrame;
        }

        internal static void EndFrame()
        {
            pressedThisFrame = false;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        public static bool isPlaying { get { return true; } }
    }

    public static class Debug
    {
        internal static readonly List<string> errors = new List<string>();

        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            errors.Add(Convert.ToString(message));
            Console.WriteLine("Error: " + message);
        }

        public static void LogException(Exception exception)
        {
            LogError(exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
        }
    }

    /// <summary>
    /// As on a device, the values outlive a run: read from FileName in the working directory on
    /// first use and written there by Save, one "key TAB value" line each.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string FileName = "PlayerPrefs.txt";

        static Dictionary<string, string> stored;

        static Dictionary<string, string> values
        {
            get
            {
                if (stored == null)
                {
                    stored = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                    {
                        foreach (string line in File.ReadAllLines(FileName))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                                stored[line.Substring(0, tab)] = line.Substring(tab + 1);
                        }
                    }
                }
                return stored;
            }
        }

        public static void Save()
        {
            var lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in values)
                lines.Add(pair.Key + "\t" + pair.Value);
            File.WriteAllLines(FileName, lines);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out string v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        /// <summary>
        /// There is no art here: each path gives one blank asset of that type, named after the last
        /// part of the path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (!loaded.TryGetValue((path, typeof(T)), out Object asset) || asset == null)
            {
                asset = (Object)Activator.CreateInstance(typeof(T), true);
                asset.name = path.Substring(path.LastIndexOf('/') + 1);
                loaded[(path, typeof(T))] = asset;
            }
            return (T)asset;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (KeyValuePair<(string, Type), Object> pair in loaded)
            {
                if (ReferenceEquals(pair.Value, assetToUnload))
                {
                    loaded.Remove(pair.Key);
                    break;
                }
            }
        }
    }
}
