/*
 * Drives a spawned car through a state machine keyed by CarState. WakeUp runs Init, builds a fresh
 * ControllerFSMMachine and starts the "MainLoopC" coroutine. AI triggers and child-dead messages
 * then push states, and StateEnter applies each state's effect on entry. Move states send the nav
 * agent to a named map position. When the agent reports reaching its goal, the car returns to Idle
 * and raises an "E_" event for that position, so lastPositionName is the state shared between
 * StateEnter and the nav callback.
 */
using UnityEngine;
using System;
using System.Collections;
using org.critterai.nav;
using org.critterai.nav.u3d;
using jalriNor.Cs;
using jalriNor.Cs.Extensions;
using jalriNor.Excel;
using jalriNor.Unity;
using jalriNor.Unity.Scenes;
using jalriNor.Sniper.Messages;

public abstract class AbsCarController : AbsSpawnController<CarState>
{
    public NormalAgent normalAgent;
    public string lastPositionName = string.Empty;
    public bool inited = false;
    /// <summary>
    /// The block guarded by inited runs once per controller, even though WakeUp calls Init on every
    /// wake. The transform is parked at the origin while the property info is looked up, then put
    /// back at its saved position, so callers see no net move.
    /// </summary>
    public void Init(bool runInMissionBuilder = false)
    {
        if (!inited)
        {
            inited = true;
            Vector3 p = transform.position;
            transform.position = Vector3.zero;
            if (!string.IsNullOrEmpty(spawnInfo.property_id))
            {
                this.propertyInfo = GameData.Instance.GetPropertyInfo(spawnInfo.property_id);
            }
            transform.position = p;
        }
        // The nav handler is added on every Init call outside the mission builder. Because WakeUp
        // calls Init each time, the handler from an earlier wake is taken off first.
        if (!runInMissionBuilder && normalAgent != null)
        {
            normalAgent.agentGroup = GROUP_CAR;
            normalAgent.OnNavEvent -= new EventHandler<NavigationEvent>(OnAgentNavEvent);
            normalAgent.OnNavEvent += new EventHandler<NavigationEvent>(OnAgentNavEvent);
        }
    }

    public override void WakeUp()
    {
        base.WakeUp();
        Init(false);
        fsmMachine = new ControllerFSMMachine(this);
        StartCoroutine("MainLoopC");
    }

    public override void OnAITrigger(SpawnInfo.AbsAITrigger aiTrigger)
    {
        base.OnAITrigger(aiTrigger);
        // aiAction has the form "Token:param". For example, "RunTo:Gate" gives state RunTo with
        // param "Gate". With no colon the token doubles as the param, so "Idle" passes "Idle".
        string[] prts = aiTrigger.aiAction.Split(':');
        string tkn = prts[0];
        string param = prts.Length > 1 ? prts[1] : prts[0];
        // WalkTo is the fallback when the token does not parse as a CarState. So "Foo:Gate" still
        // walks to Gate, because the parse error is swallowed.
        CarState cs = CarState.WalkTo;
        try
        {
            cs = (CarState)Enum.Parse(typeof(CarState), tkn);
        }
        catch (Exception)
        {
        }
        ChangeState(cs, param);
        aiTrigger.Triggered();
    }

    public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
    {
        // A dead child forces this car into Dead before the base class handles the message.
        switchMessage.Case(MessageType.OnChildDead, delegate()
        {
            ResetState(CarState.Dead);
        });
        base.Handle<T>(source, switchMessage, messages);
    }

    public override IEnumerator StateEnter(ControllerFSMState state)
    {
        // Once the machine's LastEnum is Dead, no state's entry effect runs again.
        if (fsmMachine.LastEnum != CarState.Dead)
        {
            switch (state.enumValue)
            {
                case CarState.Dead:
                    // Dying plays the explosion at the car's pose and stops the agent. It stores
                    // the spawn tag under the TMP_TAG key when there is one, then deactivates the
                    // whole object tree.
                    EffectManager.Instance.Play("FX_Explosion_01", _transform.position, _transform.eulerAngles);
                    if (normalAgent != null) { normalAgent.enabled = false; }
                    if (!string.IsNullOrEmpty(spawnInfo.tag)) { Singleton<GameContext>.Instance.SetKv("TMP_TAG", spawnInfo.tag); }
                    gameObject.SetActiveRecursively(false);
                    break;
                case CarState.Idle:
                    break;
                case CarState.WalkTo:
                case CarState.RunTo:
                    normalAgent.ChangeGroup(GROUP_CAR);
                    // The first message param must be a position name string; ChangeState from
                    // OnAITrigger supplies the parsed param here. It is kept so the ReachedGoal
                    // handler can name the arrival event.
                    string name = (string)state.messageParams[0];
                    lastPositionName = name;
                    Vector3 toPos = SceneMapDistrict.Instance.GetPosition(name);
                    // The named position is snapped to the nearest navmesh point, so the agent's
                    // target always lies on the mesh.
                    NavmeshPoint pt = normalAgent.GetNearestPoint(toPos);
                    normalAgent.targetPosition = pt.point;
                    break;
                case CarState.SendEvent:
                    {
                        // The param has the form "item*event". For example, "Door01*Open" sends
                        // OnEventTrigger with "Open" to spawn item Door01. A param without '*' has
                        // no second part to index.
                        string events = (string)state.messageParams[0];
                        string[] eventStrs = events.Split('*');

                        AbsSpawnItem eventItem = SpawnManager.Instance.GetSpawnItem(eventStrs[0]);
                        eventItem.Handle(this, MessageType.OnEventTrigger, eventStrs[1]);
                    }
                    break;
            }
        }
        yield return null;
    }

    private void OnAgentNavEvent(object controller, NavigationEvent args)
    {
        switch (args.navEvent)
        {
            case NavEventType.ReachedGoal:
                // Only a move state drops to Idle on arrival. The "E_" event is raised whatever
                // the state; reaching "Gate" handles "E_Gate".
                if (fsmMachine.CurrentEnum == CarState.RunTo || fsmMachine.CurrentEnum == CarState.WalkTo)
                {
                    ChangeState(CarState.Idle);
                }
                this.Handle(this, MessageType.OnEventTrigger, "E_" + lastPositionName);
                break;
            case NavEventType.NewGoal:
                break;
            case NavEventType.NavFailed:
                break;
            case NavEventType.NavSuspended:
                break;
            case NavEventType.NavActivated:
                break;
        }
    }
}
