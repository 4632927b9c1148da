using System;
using UnityEngine;
using jalriNor.Unity;

public class TimeProvider : SingletonScript<TimeProvider>
{
    public static DateTime sFromTime;
    public BgTimer AddOrUpdateBgTimer(string key, int hours, int minutes, int seconds, string tag = "") { throw new NotImplementedException(); }
    public BgTimer GetBgTimer(string key) { throw new NotImplementedException(); }
    public void RemoveBgTimer(string key) { throw new NotImplementedException(); }
    public class BgTimer
    {
        public string key;
        public string tag;
        public DateTime time;
        public string GetTimeStr() { throw new NotImplementedException(); }
        public bool IsDone() { throw new NotImplementedException(); }
    }
}
