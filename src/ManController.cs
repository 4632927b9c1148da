/*
 * Drives a man placed by the spawn system through the Idle, WalkTo, RunTo and Dead states. WakeUp
 * resets his hp, builds his look and his state machine, and hooks his NormalAgent. A trigger
 * action such as "RunTo:A2" enters a state, and StateEnter then points the agent at that map
 * position. The agent's ReachedGoal callback returns him to Idle and raises "E_A2". Damage
 * messages lower hp, and the hit that takes it to zero or below calls Die exactly once. After
 * that, every hp > 0 check keeps him from reacting again.
 */
using System;
using System.Collections;
using UnityEngine;
using org.critterai.nav.u3d;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion.Routers.Common;
using jalriNor.Sniper.Messages;
using jalriNor.Unity.Scenes;

/// <summary>
/// A man: he walks or runs to the map positions his triggers name and raises "E_POSITION" on
/// arrival, loses the damage from his property's hp, is alarmed ("E_alarm") by a shot nearby, and
/// on death tells the spawn manager and the item he rides on.
/// </summary>
public class ManController : AbsSpawnController<ManState>
{
    public NormalAgent normalAgent;
    public string lastPositionName = string.Empty;
    public int hp;
    public string deadClip = "death";

    public override void WakeUp()
    {
        base.WakeUp();
        // Without a property row he has 1 hp, so any hit of 1 or more kills him.
        hp = propertyInfo != null ? propertyInfo.hp : 1;
        if (characterInfo != null) { Dress(); }
        // Removing the handler before adding it keeps a single subscription if WakeUp runs again
        // on the same object, so an arrival is never handled twice.
        normalAgent.OnNavEvent -= OnAgentNavEvent;
        normalAgent.OnNavEvent += OnAgentNavEvent;
        fsmMachine = new ControllerFSMMachine(this);
        StartCoroutine("MainLoopC");
    }

    /// <summary>
    /// Puts on the outfit parts his CharacterInfo row names and combines them into one skinned mesh.
    /// </summary>
    private void Dress()
    {
        var c = characterInfo;
        // Empty entries are skipped, so a row only needs to name the parts it uses.
        string[] parts = { c.hat, c.clothes_in, c.clothes_out, c.pants_in, c.pants_out, c.shoes, c.beard, c.hair, c.hand, c.head, c.accessory, c.item, c.prop };
        foreach (string part in parts)
        {
            if (!string.IsNullOrEmpty(part))
            {
                ResourcesProvider.Instantiate<SkinnedMeshRenderer>("character/" + part).transform.parent = transform;
            }
        }
        // Combining runs after every part has been parented, so all of them end up in the merged
        // mesh.
        GetComponent<CombineSkinnedMesh>().Combine();
    }

    /// <summary>
    /// The action is "State:position"; a dead man does nothing more.
    /// </summary>
    public override void OnAITrigger(SpawnInfo.AbsAITrigger aiTrigger)
    {
        base.OnAITrigger(aiTrigger);
        // Triggered runs before the hp check, so it is called for a dead man too.
        aiTrigger.Triggered();
        if (hp <= 0) { return; }
        string[] prts = aiTrigger.aiAction.Split(':');
        // "WalkTo:A2" gives the state WalkTo and the position "A2". "Idle" has no colon, so the
        // state name itself is passed as the parameter. A name that is not a ManState member makes
        // Enum.Parse throw.
        ChangeState((ManState)Enum.Parse(typeof(ManState), prts[0]), prts.Length > 1 ? prts[1] : prts[0]);
    }

    public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
    {
        // True only when this damage finishes a living man: hp 3 with damage 3 gives true, damage
        // 2 gives false, and a dead man (hp 0) always gives false.
        switchMessage.Case<int>(MessageType.IsLastShot, damage => new SWValue<bool> { value = hp > 0 && hp <= damage } as T);
        switchMessage.Case<int>(MessageType.OnDamage, damage =>
        {
            // The hp > 0 guard keeps further damage on a corpse from calling Die again. For
            // example, hp 2 with damage 5 leaves -3 and dies once.
            if (hp > 0 && (hp -= damage) <= 0) { Die(); }
            return null;
        });
        switchMessage.Case<Vector3>(MessageType.OnHit, point =>
        {
            if (Singleton<GameContext>.Instance.setting_blood) { EffectManager.Instance.Play("FX_Blood_01", point, Vector3.zero); }
            return null;
        });
        switchMessage.Case(MessageType.OnNotify, () =>
        {
            if (hp > 0) { Handle(this, MessageType.OnEventTrigger, "E_alarm"); }
        });
        // StateEnter reads deadClip when Dead is entered, so this clip is only used if OnExplode
        // is handled before the death.
        switchMessage.Case(MessageType.OnExplode, () => { deadClip = "death_explode"; });
        base.Handle<T>(source, switchMessage, messages);
    }

    private void Die()
    {
        // The spawn manager is told first. Then the agent and every child collider are switched
        // off, so the body neither moves nor takes further hits.
        SpawnManager.Instance.Dead(this);
        normalAgent.enabled = false;
        foreach (Collider c in GetComponentsInChildren<Collider>()) { c.enabled = false; }
        ChangeState(ManState.Dead);
        if (parentItem != null) { parentItem.Handle(this, MessageType.OnChildDead); }
    }

    public override IEnumerator StateEnter(ControllerFSMState state)
    {
        switch (state.enumValue)
        {
            case ManState.Idle:
                CrossFade("idle");
                break;
            case ManState.WalkTo:
            case ManState.RunTo:
                bool run = state.enumValue == ManState.RunTo;
                normalAgent.ChangeGroup(run ? GROUP_RUN : GROUP_WALK);
                // This is the position name OnAITrigger passed, kept for the arrival event.
                lastPositionName = (string)state.messageParams[0];
                // GetNearestPoint returns the point unchanged, and the agent raises NewGoal on its
                // next Update.
                normalAgent.targetPosition = normalAgent.GetNearestPoint(SceneMapDistrict.Instance.GetPosition(lastPositionName)).point;
                CrossFade(run ? "run" : "walk");
                break;
            case ManState.Dead:
                CrossFade(deadClip);
                break;
        }
        yield break;
    }

    private void OnAgentNavEvent(object controller, NavigationEvent args)
    {
        // The hp check stops a man who died on the way from going back to Idle or raising his
        // arrival event.
        if (args.navEvent == NavEventType.ReachedGoal && hp > 0)
        {
            ChangeState(ManState.Idle);
            Handle(this, MessageType.OnEventTrigger, "E_" + lastPositionName);
        }
    }
}
