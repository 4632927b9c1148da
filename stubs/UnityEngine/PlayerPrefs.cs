// Stand-in for UnityEngine.PlayerPrefs (the int prefs the game uses): kept in a file in the data folder, written on every change.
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
        private static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

        private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

        /// <summary>Reads the file: one "key TAB value" line a pref (key escaped).</summary>
        internal static void Load()
        {
            lock (prefs)
            {
                prefs.Clear();
                if (!File.Exists(FilePath)) { return; }
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 2) { continue; }
                    prefs[Unescape(parts[0])] = int.Parse(parts[1], CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Private here, so callers cannot flush the prefs themselves; Unity's PlayerPrefs.Save is
        /// public.
        /// </summary>
        private static void Save()
        {
            lock (prefs)
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, int> pair in prefs)
                {
                    sb.Append(Escape(pair.Key)).Append('\t').Append(pair.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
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

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            lock (prefs)
            {
                int v;
                return prefs.TryGetValue(key, out v) ? v : defaultValue;
            }
        }

        public static void SetInt(string key, int value)
        {
            lock (prefs) { prefs[key] = value; }
            Save();
        }
    }
}
