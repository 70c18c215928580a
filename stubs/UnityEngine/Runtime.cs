// Stand-in for the Unity engine's runtime services (Unity is not rebuilt): simulated time, the
// tap that the host feeds, the screen size, logging, URLs, placeholder art and PlayerPrefs kept in
// a plain text file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {
    public static class Time {
        // Each frame advances the simulated clock by this much; no real time passes.
        public const float deltaTime = 0.02f;
        public static int frameCount;

        public static float time {
            get { return frameCount * deltaTime; }
        }
    }

    public static class Input {
        // Set by the host for the one frame of a tap, in screen pixels with the origin bottom left.
        public static bool tapped;
        public static Vector3 mousePosition;

        public static bool GetMouseButtonUp(int button) {
            return button == 0 && tapped;
        }
    }

    public static class Screen {
        public static int width = 720;
        public static int height = 1280;
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    public static class Application {
        // No browser opens: the URL is printed.
        public static void OpenURL(string url) {
            Console.WriteLine("url: " + url);
        }
    }

    public static class Resources {
        // There is no art: each path gives a blank placeholder named by the path.
        public static T Load<T>(string path) where T : Object, new() {
            T asset = new T();
            asset.name = path;
            return asset;
        }

        public static void UnloadUnusedAssets() {
        }
    }

    public static class PlayerPrefs {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        // Reads the prefs file, one "KEY<TAB>int|string<TAB>VALUE" a line; a missing file is empty.
        public static void Load(string path) {
            file = path;
            values.Clear();
            if (!File.Exists(path)) {
                return;
            }
            foreach (string line in File.ReadAllLines(path)) {
                string[] parts = line.Split('\t');
                if (parts.Length == 3) {
                    values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
                }
            }
        }

        public static void Save() {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values) {
                lines.Add(pair.Key + "\t" + (pair.Value is int ? "int" : "string") + "\t" + pair.Value);
            }
            File.WriteAllLines(file, lines);
        }

        public static int GetInt(string key, int defaultValue = 0) {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "") {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetInt(string key, int value) {
            values[key] = value;
        }

        public static void SetString(string key, string value) {
            values[key] = value;
        }
    }
}
