// Stand-in for Unity's Application, Screen, Time, PlayerPrefs, QualitySettings and Debug: not
// Unity. LoadLevel records the scene asked for and unloads the current scene at the end of the
// frame; PlayerPrefs are kept in a file (UNITY_PLAYERPREFS names it, else
// ~/.unity-standin/playerprefs) so that progress survives a new start.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";
        public static int targetFrameRate = -1;
        internal static bool unloadPending;
        internal static string urlOpened;
        internal static bool quitAsked;

        // The scene asked for becomes the loaded one when the frame ends.
        public static void LoadLevel(string name)
        {
            Scene.levelAsked = name;
            unloadPending = true;
        }

        public static void LoadLevel(int index) { LoadLevel(index.ToString()); }

        /// <summary>
        /// This always returns true here, for any level; Unity answers whether that level can
        /// actually be loaded.
        /// </summary>
        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
        public static bool CanStreamedLevelBeLoaded(int levelIndex) { return true; }
        /// <summary>
        /// This only sets a flag here, where Unity's Quit ends the running player.
        /// </summary>
        public static void Quit() { quitAsked = true; }
        public static void OpenURL(string url) { urlOpened = url; }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 960;
        public static int height { get; internal set; } = 640;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float smoothDeltaTime { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;
    }

    public static class QualitySettings
    {
        internal static int level = 3;
        public static string[] names { get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index) { level = Mathf.Clamp(index, 0, names.Length - 1); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { SetQualityLevel(index); }
    }

    public static class Debug
    {
        internal static readonly List<string> log = new List<string>();
        // Keeps the last thousand messages.
        public static void Log(object message)
        {
            // Once a thousand messages are kept, the oldest is dropped; Unity writes every message
            // to its log and drops none.
            if (log.Count == 1000) log.RemoveAt(0);
            log.Add(message == null ? "Null" : message.ToString());
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        internal static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
                return string.IsNullOrEmpty(path) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".unity-standin", "playerprefs") : path;
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        // Forgets what was read, so the next call reads the file again (a new start).
        internal static void Reload() { values = null; }

        static void Set(string key, string value)
        {
            Values[key] = value;
            // Every Set rewrites the whole file at once, while Unity keeps changes in memory until
            // Save is called or the application quits.
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Values) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
            File.WriteAllLines(FilePath, lines);
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            string s; int v;
            return Values.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
        }

        public static string GetString(string key)
        {
            string s;
            return Values.TryGetValue(key, out s) ? s : "";
        }
    }
}
