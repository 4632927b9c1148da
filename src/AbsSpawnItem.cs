/*
 * Base class for items placed by the spawn system and configured through a SpawnInfo. WakeUp
 * activates the object, initialises spawnInfo and, when parentPath is set, reparents the object
 * under another spawned item. Update ticks spawnInfo and passes any due AI trigger to OnAITrigger.
 * Handle reacts to OnEventTrigger messages: it marks the event time, then either relays SendEvent
 * actions to another item or passes the trigger to OnAITrigger.
 */
using System;
using System.Linq;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Devs;
using jalriNor.Datas;
using jalriNor.Excel;
using jalriNor.FSM;
using jalriNor.Sniper.Messages;

public abstract class AbsSpawnItem : jalriNor.Sniper.Core.AbsItem {

    [Serializable]
    public class AITriggerDescription {
        public string aiEvent;
        public string aiAction;
        public AITriggerDescription() { }

        /// <summary>
        /// Joins the event and the action with a dash; for example, event "x" with action "y" gives
        /// "x-y".
        /// </summary>
        public override string ToString() {
            return aiEvent + "-" + aiAction;
        }
    }

    public bool ignore;
    public bool awake;

    public SpawnInfo spawnInfo;
    public CharacterInfo characterInfo;
    public PropertyInfo propertyInfo;

    [SpawnInfo.MoreAttribute]
    public string parentPath;

    public AbsSpawnItem parentItem;

    protected AbsSpawnItem() { }

    public virtual void WakeUp() {
        gameObject.SetActiveRecursively(true);
        spawnInfo.Init();
    
        // parentPath is an item name, optionally followed by a dot and a child path. "tower.gun"
        // goes under tower's child gun, while "tower" goes under the item itself; only the first
        // two dot-separated parts are used.
        if (!string.IsNullOrEmpty(parentPath)) {
            string itemName = parentPath, childPath = string.Empty;
            if (parentPath.Contains(".")) {
                var strs = parentPath.Split('.');
                itemName = strs[0]; childPath = strs[1];
            }
            // A null result makes the next line throw. A child path that is not found sets the
            // parent to null, which leaves the object at the scene root.
            parentItem = SpawnManager.Instance.GetSpawnItem(itemName);
            transform.parent = string.IsNullOrEmpty(childPath) ? parentItem.transform : parentItem.transform.Find(childPath);
            // Zeroing the local pose snaps the object onto the new parent's origin and
            // orientation.
            transform.localPosition = UnityEngine.Vector3.zero;
            transform.localEulerAngles = UnityEngine.Vector3.zero;
        }
    }

    public virtual void Update() {
        spawnInfo.Update();

        // Only one trigger is fetched per frame.
        var aiTrigger = spawnInfo.NextAITrigger();
        if(aiTrigger != null) {
            OnAITrigger(aiTrigger);
        }
    }

    public virtual void OnAITrigger(SpawnInfo.AbsAITrigger aiTrigger) {}

    public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages) {
        // The part of aiEvent before the first '+' names the eventTimes entry; for example,
        // "door+open" uses "door".
        switchMessage.Case<string>(MessageType.OnEventTrigger, (aiEvent) => {
            var aiTriggers = spawnInfo.FindAITriggersByEvent(aiEvent);
            var timeName = aiEvent.Split('+')[0];
            // Only a negative entry is reset to 0 and calls EventTriggered, so repeats of the
            // event do nothing here until the entry is negative again.
            if (spawnInfo.eventTimes.ContainsKey(timeName) && spawnInfo.eventTimes[timeName] < 0) {
                spawnInfo.eventTimes[timeName] = 0;
                spawnInfo.EventTriggered();
            }
            for (int i = 0; i < aiTriggers.Count; i++) {
                var aiTrigger = aiTriggers[i];
                if (aiTrigger == null)
                {   continue;   }

                // Skips once-only triggers that have already fired.
                if (aiTrigger.once && aiTrigger.triggered) { continue; }

                // The action takes the form "SendEvent:target*event"; for example,
                // "SendEvent:guard*alert" sends "alert" to the item guard as a new OnEventTrigger.
                // Without a colon, the whole action string is split on '*'.
                if(aiTrigger.aiAction.Contains("SendEvent")) {
                    var strs = aiTrigger.aiAction.Split(':');
                    var events = strs.Length > 1 ? strs[1] : strs[0];
                    var eventStrs = events.Split('*');
                    var item = SpawnManager.Instance.GetSpawnItem(eventStrs[0]);
                    item.Handle(this ,MessageType.OnEventTrigger, eventStrs[1]);
                    // Triggered is called only in this branch; other actions go to OnAITrigger
                    // unmarked.
                    aiTrigger.Triggered();
                } else {
                    OnAITrigger(aiTrigger);
                }
            }
            return null;
        });
        base.Handle<T>(source, switchMessage, messages);
    }

    public virtual void LoadFromSpawnInfo() {
        SpawnInfo.FromMore(spawnInfo.more, this);
    }

    public static string GetResPath(string assetPath) {
        // Turns a Resources asset path into the path Resources.Load takes; for example,
        // "Assets/Resources/Enemies/A.prefab" becomes "Enemies/A". Replace removes every match,
        // not only the prefix and the suffix.
        return assetPath.Replace("Assets/Resources/", string.Empty).Replace(".prefab", string.Empty);
    }
}
