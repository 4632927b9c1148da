using System;
using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class EventInfo
    {
        public string name;
        public string description;
        public string icon;
        public int event_type;
        public string event_params;
        public string reward_id;
        public bool IsAvailable() { throw new NotImplementedException(); }
        public bool IsDone() { throw new NotImplementedException(); }
        public bool IsRewarded() { throw new NotImplementedException(); }
        public ItemInfo Reward() { throw new NotImplementedException(); }
        public bool IsExpired(long serverNow) { throw new NotImplementedException(); }
        public string GetProgressStr() { throw new NotImplementedException(); }
        public string GetDeadlineStr() { throw new NotImplementedException(); }
        public string GetStartStr() { throw new NotImplementedException(); }
    }
}
