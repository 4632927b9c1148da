/*
 * Keeps key/value prefs as strings in memory, with typed reads and writes converted through the
 * invariant culture. Prepare loads them from context.txt in the persistent data folder, one
 * escaped "key=value" per line. SetKvPref changes a value and rewrites the whole file, while SetKv
 * changes memory only. Both then call the key's listeners with the old and new values. The
 * settings and st_ properties are thin wrappers over these calls; the other fields are plain
 * in-memory values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using jalriNor.Cs;

/// <summary>
/// Key/value prefs kept in a file in the data folder, with listeners per key. The settings and
/// the st_ counters are prefs of their own names, so they persist and their listeners hear every
/// change.
/// </summary>
public class GameContext : Singleton<GameContext>
{
    public static bool SHOW_ADS;
    public static string sEasterKey;

    /// <summary>
    /// Values are stored as invariant-culture strings and converted back to the asked type on each
    /// read.
    /// </summary>
    private readonly Dictionary<string, string> kvs = new Dictionary<string, string>();
    /// <summary>
    /// Listeners of any T share one list per key; Notify casts each back to the setter's T.
    /// </summary>
    private readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();
    /// <summary>
    /// Only Prepare sets this, so a SetKvPref before Prepare has no file path.
    /// </summary>
    private string path;

    /// <summary>
    /// Loads the prefs saved in the data folder.
    /// </summary>
    public void Prepare()
    {
        lock (kvs)
        {
            path = Path.Combine(Application.persistentDataPath, "context.txt");
            // Clearing first means a second Prepare replaces the prefs rather than merging them.
            kvs.Clear();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    // Splits at the first '=' only; the value was escaped on save, so "a=b%3Dc"
                    // loads as key "a" and value "b=c".
                    string[] pair = line.Split(new char[] { '=' }, 2);
                    kvs[pair[0]] = Uri.UnescapeDataString(pair[1]);
                }
            }
        }
    }

    public T GetKvPref<T>(string key, T defaultValue = default(T))
    {
        lock (kvs)
        {
            string text;
            // A missing key gives defaultValue; a bool saved as "True" reads back as true, and
            // text that cannot convert throws.
            return kvs.TryGetValue(key, out text) ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : defaultValue;
        }
    }

    /// <summary>
    /// Sets and saves the pref, then tells its listeners.
    /// </summary>
    public void SetKvPref<T>(string key, T value)
    {
        // Read before overwriting so listeners get the previous value, or default(T) for a new
        // key.
        T oldValue = GetKvPref<T>(key);
        lock (kvs)
        {
            kvs[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in kvs)
            {
                lines.Add(kv.Key + "=" + Uri.EscapeDataString(kv.Value));
            }
            // Every key is written, including values set only through SetKv.
            File.WriteAllLines(path, lines);
        }
        // Listeners run outside the lock and after the file is written.
        Notify(key, oldValue, value);
    }

    /// <summary>
    /// Sets the value for this run only (it is saved with the next SetKvPref) and tells the listeners.
    /// </summary>
    public void SetKv<T>(string key, T value)
    {
        T oldValue = GetKvPref<T>(key);
        lock (kvs)
        {
            // Nothing is written here, so the value is lost unless some SetKvPref rewrites the
            // file first.
            kvs[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        Notify(key, oldValue, value);
    }

    public void RegisterKvListener<T>(string key, KvListener<T> listener)
    {
        List<Delegate> list;
        if (!listeners.TryGetValue(key, out list))
        {
            list = new List<Delegate>();
            listeners[key] = list;
        }
        // The same listener can be added twice and is then called twice.
        list.Add(listener);
    }

    public void UnregisterKvListener<T>(string key, KvListener<T> listener)
    {
        List<Delegate> list;
        if (listeners.TryGetValue(key, out list))
        {
            // Removes one occurrence; an unknown key or listener is ignored.
            list.Remove(listener);
        }
    }

    private void Notify<T>(string key, T oldValue, T newValue)
    {
        List<Delegate> list;
        if (listeners.TryGetValue(key, out list))
        {
            // Iterating a copy lets a listener register or unregister during the call. A listener
            // registered with a different T for this key throws InvalidCastException here.
            foreach (Delegate listener in list.ToArray())
            {
                ((KvListener<T>)listener)(key, oldValue, newValue);
            }
        }
    }

    /// <summary>
    /// The four settings default to true until first set.
    /// </summary>
    public bool setting_music { get { return GetKvPref("setting_music", true); } set { SetKvPref("setting_music", value); } }
    public bool setting_sound { get { return GetKvPref("setting_sound", true); } set { SetKvPref("setting_sound", value); } }
    public bool setting_blood { get { return GetKvPref("setting_blood", true); } set { SetKvPref("setting_blood", value); } }
    public bool setting_notify { get { return GetKvPref("setting_notify", true); } set { SetKvPref("setting_notify", value); } }
    /// <summary>
    /// The stat values that fill a weapon's bars.
    /// </summary>
    public int damage_max = 100;
    /// <summary>
    /// These limits, like the texts below, are plain fields: not saved, not heard by listeners.
    /// </summary>
    public int reload_max = 100;
    public int zoom_max = 100;
    public int stability_max = 100;
    public int cart_max = 40;
    public string txt_rate_content = "Enjoying the hunt? Rate us five stars and tell your friends!";
    public string txt_recommend_weapon_title = "WEAPON ON SALE";
    /// <summary>
    /// Holds two composite-format placeholders, {0} and {1}.
    /// </summary>
    public string txt_recommend_weapon_content = "Get the {0} now with {1}!";
    public string txt_missionunlock_assault = "Complete MISSION 2 to unlock assault missions.";
    public string txt_missionunlock_daily = "Complete MISSION 1 to unlock daily missions.";
    public string txt_missionunlock_pistol = "Complete MISSION 3 to unlock pistol missions.";
    public string txt_missionunlock_bop = "Complete MISSION 4 to unlock black ops missions.";
    /// <summary>
    /// Head shots in the mission being played.
    /// </summary>
    public int og_headshot_count;
    /// <summary>
    /// Each st_ counter reads 0 until set, and each set rewrites the file and notifies.
    /// </summary>
    public int st_time_played { get { return GetKvPref<int>("st_time_played"); } set { SetKvPref("st_time_played", value); } }
    public int st_game_day { get { return GetKvPref<int>("st_game_day"); } set { SetKvPref("st_game_day", value); } }
    public int st_current_level { get { return GetKvPref<int>("st_current_level"); } set { SetKvPref("st_current_level", value); } }
    public int st_mission_complete { get { return GetKvPref<int>("st_mission_complete"); } set { SetKvPref("st_mission_complete", value); } }
    public int st_bucks_earned { get { return GetKvPref<int>("st_bucks_earned"); } set { SetKvPref("st_bucks_earned", value); } }
    public int st_weapon_upgrade { get { return GetKvPref<int>("st_weapon_upgrade"); } set { SetKvPref("st_weapon_upgrade", value); } }
    public int st_powerup_purchase { get { return GetKvPref<int>("st_powerup_purchase"); } set { SetKvPref("st_powerup_purchase", value); } }
    public int st_headshot_total { get { return GetKvPref<int>("st_headshot_total"); } set { SetKvPref("st_headshot_total", value); } }
    public int st_sniper_killed { get { return GetKvPref<int>("st_sniper_killed"); } set { SetKvPref("st_sniper_killed", value); } }
    public int st_assault_killed { get { return GetKvPref<int>("st_assault_killed"); } set { SetKvPref("st_assault_killed", value); } }
    public int st_pistol_killed { get { return GetKvPref<int>("st_pistol_killed"); } set { SetKvPref("st_pistol_killed", value); } }
    public int st_quick_killed { get { return GetKvPref<int>("st_quick_killed"); } set { SetKvPref("st_quick_killed", value); } }
    public int st_easter_event1_complete { get { return GetKvPref<int>("st_easter_event1_complete"); } set { SetKvPref("st_easter_event1_complete", value); } }
    public int st_easter_event2_complete { get { return GetKvPref<int>("st_easter_event2_complete"); } set { SetKvPref("st_easter_event2_complete", value); } }
    /// <summary>
    /// Reads false until set.
    /// </summary>
    public bool st_first_dailyreward { get { return GetKvPref<bool>("st_first_dailyreward"); } set { SetKvPref("st_first_dailyreward", value); } }
    public bool daily_mission_complete { get { return GetKvPref<bool>("daily_mission_complete"); } set { SetKvPref("daily_mission_complete", value); } }
    /// <summary>
    /// Notify passes only three arguments, so messages is always an empty array here.
    /// </summary>
    public delegate void KvListener<T>(string key, T oldValue, T newValue, params object[] messages);
}
