using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Column = jalriNor.Datas.Sqlites.Orm.Attributes.Column;

namespace jalriNor.Excel
{
    /// <summary>
    /// One item a mission spawns: its name (SpawnManager.GetSpawnItem), prefab res_path, map
    /// position, outfit character_id, property_id, tag ("Target" for targets), ai triggers and
    /// more ("field=value;..." for the item's [More] fields).
    /// ai is a list "event&gt;action;..." fired in data order: "NAME+SECONDS" fires once that many
    /// seconds after event NAME first reached the item ("START" is the spawn itself); a plain
    /// "NAME" fires each time event NAME arrives, once only when it ends in "!". An action is
    /// "State:param" or "SendEvent:item*event".
    /// </summary>
    public class SpawnInfo
    {
        public const string EVENT_START = "START";

        [Column(IsPrimaryKey = true)]
        public string ID;
        [Column(Upgrade = true)]
        public string mission_id;
        [Column(Upgrade = true)]
        public string name;
        [Column(Upgrade = true)]
        public string res_path;
        [Column(Upgrade = true)]
        public string position;
        [Column(Upgrade = true)]
        public string character_id;
        [Column(Upgrade = true)]
        public string property_id;
        [Column(Upgrade = true)]
        public string tag;
        [Column(Upgrade = true)]
        public string ai;
        [Column(Upgrade = true)]
        public string more;

        /// <summary>
        /// Seconds since each event first reached the item; negative until it has.
        /// </summary>
        [Column(Ignore = true)]
        public Dictionary<string, float> eventTimes;
        private List<AbsAITrigger> aiTriggers;
        /// <summary>
        /// Timed triggers whose event has happened, soonest due first.
        /// </summary>
        private List<TimedAITrigger> timedQueue;

        /// <summary>
        /// Parses the triggers afresh, so a reused row starts over.
        /// </summary>
        public void Init()
        {
            aiTriggers = new List<AbsAITrigger>();
            eventTimes = new Dictionary<string, float>();
            timedQueue = new List<TimedAITrigger>();
            foreach (string part in (ai ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = part.Split(new char[] { '>' }, 2);
                string aiEvent = pair[0].Trim();
                bool once = aiEvent.EndsWith("!");
                aiEvent = aiEvent.TrimEnd('!');
                AbsAITrigger trigger;
                if (aiEvent.Contains("+"))
                {
                    string[] time = aiEvent.Split('+');
                    trigger = new TimedAITrigger(time[0], float.Parse(time[1], CultureInfo.InvariantCulture));
                    eventTimes[time[0]] = -1;
                    once = true;
                }
                else
                {
                    trigger = new EventAITrigger();
                }
                trigger.aiEvent = aiEvent;
                trigger.aiAction = pair.Length > 1 ? pair[1].Trim() : string.Empty;
                trigger.once = once;
                aiTriggers.Add(trigger);
            }
            eventTimes[EVENT_START] = 0;
            EventTriggered();
        }

        /// <summary>
        /// Runs the clocks of the events that have happened.
        /// </summary>
        public void Update()
        {
            foreach (string key in new List<string>(eventTimes.Keys))
            {
                if (eventTimes[key] >= 0)
                {
                    eventTimes[key] += Time.deltaTime;
                }
            }
        }

        /// <summary>
        /// The soonest timed trigger that is due, taken off the queue and marked; null if none.
        /// </summary>
        public AbsAITrigger NextAITrigger()
        {
            if (timedQueue.Count > 0 && timedQueue[0].GetTimeLeft(eventTimes) <= 0)
            {
                TimedAITrigger trigger = timedQueue[0];
                timedQueue.RemoveAt(0);
                trigger.Triggered();
                return trigger;
            }
            return null;
        }

        public List<AbsAITrigger> FindAITriggersByEvent(string aiEvent)
        {
            return aiTriggers.FindAll(t => t is EventAITrigger && t.aiEvent == aiEvent);
        }

        /// <summary>
        /// An event's clock has started: its timed triggers join the queue, which is kept in due order.
        /// </summary>
        public void EventTriggered()
        {
            foreach (AbsAITrigger trigger in aiTriggers)
            {
                TimedAITrigger timed = trigger as TimedAITrigger;
                if (timed != null && !timed.triggered && !timedQueue.Contains(timed) && eventTimes[timed.timeName] >= 0)
                {
                    timedQueue.Add(timed);
                }
            }
            timedQueue.Sort((a, b) => a.GetTimeLeft(eventTimes).CompareTo(b.GetTimeLeft(eventTimes)));
        }

        /// <summary>
        /// Sets the [More] fields of target named in more ("field=value;..."), converting the text
        /// to each field's type.
        /// </summary>
        public static void FromMore(string more, object target)
        {
            foreach (string part in (more ?? string.Empty).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                for (Type type = target.GetType(); type != null; type = type.BaseType)
                {
                    FieldInfo field = type.GetField(pair[0].Trim(), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (field != null && Attribute.IsDefined(field, typeof(MoreAttribute)))
                    {
                        string text = pair.Length > 1 ? pair[1].Trim() : string.Empty;
                        field.SetValue(target, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType, CultureInfo.InvariantCulture));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Marks a field that the spawn row's "more" text may set.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field)]
        public class MoreAttribute : Attribute
        {
        }

        public abstract class AbsAITrigger
        {
            public string aiEvent;
            public string aiAction;
            public bool once;
            public bool triggered;

            public void Triggered()
            {
                triggered = true;
            }
        }

        /// <summary>
        /// Fires delay seconds after the event timeName first happened.
        /// </summary>
        public class TimedAITrigger : AbsAITrigger
        {
            public string timeName;
            public float delay;

            public TimedAITrigger(string timeName, float delay)
            {
                this.timeName = timeName;
                this.delay = delay;
            }

            public float GetTimeLeft(Dictionary<string, float> eventTimes)
            {
                return delay - eventTimes[timeName];
            }
        }

        /// <summary>
        /// Fires when the event arrives.
        /// </summary>
        public class EventAITrigger : AbsAITrigger
        {
        }
    }
}
