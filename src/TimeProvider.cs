using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Unity;

/// <summary>
/// Named background timers on the UTC wall clock, kept in a file of the data folder so they run on
/// while the game is closed; a due timer is removed and posted as an event from Update.
/// </summary>
public class TimeProvider : SingletonScript<TimeProvider>
{
    /// <summary>
    /// The epoch the server's seconds count from.
    /// </summary>
    public static DateTime sFromTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    private readonly Dictionary<string, BgTimer> bgTimers = new Dictionary<string, BgTimer>();

    private static string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "bgtimers.txt"); }
    }

    public override void Awake()
    {
        base.Awake();
        if (sInstance != this || !File.Exists(FilePath)) { return; }
        foreach (string line in File.ReadAllLines(FilePath))
        {
            string[] prts = line.Split('\t');
            BgTimer bgTimer = new BgTimer { key = prts[0], tag = prts[1], time = new DateTime(long.Parse(prts[2]), DateTimeKind.Utc) };
            bgTimers[bgTimer.key] = bgTimer;
        }
    }

    void Update()
    {
        List<BgTimer> dues = new List<BgTimer>();
        foreach (BgTimer bgTimer in bgTimers.Values)
        {
            if (bgTimer.IsDone()) { dues.Add(bgTimer); }
        }
        if (dues.Count == 0) { return; }
        foreach (BgTimer bgTimer in dues) { bgTimers.Remove(bgTimer.key); }
        Save();
        foreach (BgTimer bgTimer in dues) { Singleton<DoodleLegion>.Instance.EventPost(bgTimer); }
    }

    /// <summary>
    /// Sets the timer to fire at now plus the span, keeping the same object when the key exists.
    /// </summary>
    public BgTimer AddOrUpdateBgTimer(string key, int hours, int minutes, int seconds, string tag = "")
    {
        BgTimer bgTimer;
        if (!bgTimers.TryGetValue(key, out bgTimer))
        {
            bgTimer = new BgTimer { key = key };
            bgTimers[key] = bgTimer;
        }
        bgTimer.tag = tag;
        bgTimer.time = DateTime.UtcNow + new TimeSpan(hours, minutes, seconds);
        Save();
        return bgTimer;
    }

    public BgTimer GetBgTimer(string key)
    {
        BgTimer bgTimer;
        bgTimers.TryGetValue(key, out bgTimer);
        return bgTimer;
    }

    public void RemoveBgTimer(string key)
    {
        if (bgTimers.Remove(key)) { Save(); }
    }

    private void Save()
    {
        List<string> lines = new List<string>();
        foreach (BgTimer bgTimer in bgTimers.Values)
        {
            lines.Add(bgTimer.key + "\t" + bgTimer.tag + "\t" + bgTimer.time.Ticks);
        }
        File.WriteAllLines(FilePath, lines);
    }

    public class BgTimer
    {
        public string key;
        public string tag;
        /// <summary>
        /// When the timer fires (UTC).
        /// </summary>
        public DateTime time;

        /// <summary>
        /// The time left as "hh:mm:ss", zero once due.
        /// </summary>
        public string GetTimeStr()
        {
            TimeSpan left = time - DateTime.UtcNow;
            if (left < TimeSpan.Zero) { left = TimeSpan.Zero; }
            return string.Format("{0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
        }

        public bool IsDone()
        {
            return DateTime.UtcNow >= time;
        }
    }
}
