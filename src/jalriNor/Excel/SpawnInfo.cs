using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public class SpawnInfo
    {
        public string property_id;
        public string tag;
        public string more;
        public Dictionary<string, float> eventTimes;
        public void Init() { throw new NotImplementedException(); }
        public void Update() { throw new NotImplementedException(); }
        public AbsAITrigger NextAITrigger() { throw new NotImplementedException(); }
        public List<AbsAITrigger> FindAITriggersByEvent(string aiEvent) { throw new NotImplementedException(); }
        public void EventTriggered() { throw new NotImplementedException(); }
        public static void FromMore(string more, object target) { throw new NotImplementedException(); }
        public class MoreAttribute : Attribute
        {
        }
        public abstract class AbsAITrigger
        {
            public string aiAction;
            public bool once;
            public bool triggered;
            public void Triggered() { throw new NotImplementedException(); }
        }
    }
}
