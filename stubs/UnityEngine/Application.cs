// Stand-in for Unity's engine: Application, Debug and PlayerPrefs (kept in prefs.json in persistentDataPath).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The folder in GAME_DATA_DIR, else ~/.spaceshooter; created when missing.</summary>
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".spaceshooter");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>Asks the host to stop; the saved prefs are written first, as a quitting player does.</summary>
        public static void Quit()
        {
            Engine.ApplicationQuit();
            Host.QuitRequested = true;
            PlayerPrefs.Save();
        }
    }

    public static class Debug
    {
        static string Text(object message) => message == null ? "Null" : message.ToString();

        public static void Log(object message) => Host.Print("log", Text(message));
        public static void LogWarning(object message) => Host.Print("warning", Text(message));
        public static void LogError(object message) => Host.Print("error", Text(message));
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> data;

        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");

        static Dictionary<string, object> Data
        {
            get
            {
                if (data == null) Reload();
                return data;
            }
        }

        /// <summary>Reads the saved file again (unsaved changes are dropped).</summary>
        internal static void Reload()
        {
            data = new Dictionary<string, object>();
            string file = FilePath;
            if (!File.Exists(file)) return;
            try
            {
                foreach (JProperty p in JObject.Parse(File.ReadAllText(file)).Properties())
                    switch (p.Value.Type)
                    {
                        case JTokenType.Integer: data[p.Name] = (int)(long)p.Value; break;
                        case JTokenType.Float: data[p.Name] = (float)(double)p.Value; break;
                        default: data[p.Name] = p.Value.ToString(); break;
                    }
            }
            catch (Exception e)
            {
                Host.Print("error", "PlayerPrefs: cannot read " + file + ": " + e.Message);
            }
        }

        public static void Save()
        {
            var o = new JObject();
            var keys = new List<string>(Data.Keys);
            keys.Sort(StringComparer.Ordinal);
            foreach (string k in keys)
                switch (data[k])
                {
                    case int i: o[k] = new JValue(i); break;
                    case float f: o[k] = new JValue(double.Parse(f.ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)); break;
                    default: o[k] = new JValue((string)data[k]); break;
                }
            File.WriteAllText(FilePath, o.ToString(Formatting.Indented));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Data.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static void SetInt(string key, int value) => Data[key] = value;

        public static string GetString(string key, string defaultValue = "") =>
            Data.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

        public static void SetString(string key, string value) => Data[key] = value ?? "";

        public static void DeleteAll() => Data.Clear();
    }
}
