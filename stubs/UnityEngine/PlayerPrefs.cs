// Stand-in for UnityEngine.PlayerPrefs: kept in a file in the data folder, written on every change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        /// <summary>Reads the file: one "kind TAB key TAB value" line a pref (kind i, f or s; key and value escaped).</summary>
        internal static void Load()
        {
            lock (prefs)
            {
                prefs.Clear();
                if (!File.Exists(FilePath)) { return; }
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3) { continue; }
                    string value = Unescape(parts[2]);
                    prefs[Unescape(parts[1])] = parts[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture)
                        : parts[0] == "f" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
                }
            }
        }

        public static void Save()
        {
            lock (prefs)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, object> pair in prefs)
                {
                    string kind = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                    string value = pair.Value is float ? ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture)
                        : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
                    sb.Append(kind).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(value)).Append('\n');
                }
                File.WriteAllText(FilePath, sb.ToString());
            }
        }

        private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    c = n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private static T Get<T>(string key, T defaultValue)
        {
            lock (prefs)
            {
                object v;
                return prefs.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
            }
        }

        private static void Set(string key, object value)
        {
            lock (prefs) { prefs[key] = value; }
            Save();
        }

        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static bool HasKey(string key) { lock (prefs) { return prefs.ContainsKey(key); } }

        public static void DeleteKey(string key)
        {
            lock (prefs) { prefs.Remove(key); }
            Save();
        }

        public static void DeleteAll()
        {
            lock (prefs) { prefs.Clear(); }
            Save();
        }
    }
}
