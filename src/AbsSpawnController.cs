/*
 * Provides the same enum-driven state machine as AbsFSMController, but for spawned items built on
 * AbsSpawnItem, plus a ResetState that restarts the machine's loop. The class has no Awake and
 * never creates fsmMachine, so a subclass has to create it before any state method is called. Init
 * sets Current to the first enum value. The CrossFade and AnimLength helpers log exceptions
 * through Logger.E instead of letting them escape; Play does not catch them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.FSM;
using jalriNor.Unity;
using jalriNor.Devs;

public abstract class AbsSpawnController<TFSMEnum> : AbsSpawnItem where TFSMEnum : struct, IConvertible {
    /// <summary>
    /// Byte group ids for movement kinds; GROUP_RUNSLOW comes after the first four, with the value
    /// 4.
    /// </summary>
    public const byte GROUP_WALK = 0;
    public const byte GROUP_RUN = 1;
    public const byte GROUP_CAR = 2;
    public const byte GROUP_SNEAK = 3;

    public const byte GROUP_RUNSLOW = 4;

    public ControllerFSMMachine fsmMachine;

    protected AbsSpawnController() {

    }

    public virtual void InterruptState(TFSMEnum fsmEnum, params object[] messageParams) {
        fsmMachine.InterruptState(fsmEnum, messageParams);
    }

    public virtual void ChangeState(TFSMEnum fsmEnum, params object[] messageParams) {
        fsmMachine.ChangeState(fsmEnum, messageParams);
    }

    public virtual void ResetState(TFSMEnum fsmEnum, params object[] messageParams) {
        // Stops the running loop first, so no pending step of the old MainLoop can act after the
        // queues are cleared; StopCoroutine by name only stops coroutines that were started by
        // name, which is why the restart below also uses the name.
        StopCoroutine("MainLoopC");
        // Drops every queued change and interrupt and any transition in progress, so the only
        // request left is the one made below.
        fsmMachine.waitForChangeStates.Clear();
        fsmMachine.waitForInterruptStates.Clear();
        fsmMachine.interruptingState = null;
        fsmMachine.changingState = null;
        // The loop is restarted before ChangeState is called, so the request below reaches a loop
        // that is already running.
        StartCoroutine("MainLoopC");
        fsmMachine.ChangeState(fsmEnum, messageParams);
    }

    #region MainLoop
    public virtual IEnumerator MainLoopC() {
        var coroutine = fsmMachine.MainLoop();
        while(coroutine.MoveNext()) {
            yield return coroutine.Current;
        }
    }

    /// <summary>
    /// 子类继承重写方法
    /// </summary>
    public virtual IEnumerator StateEnter(ControllerFSMState state) {
        yield break;
    }

    /// <summary>
    /// 子类继承重写方法
    /// </summary>
    public virtual IEnumerator StateExit(ControllerFSMState state) {
        yield break;
    }

    /// <summary>
    /// 子类继承重写方法
    /// </summary>
    public virtual IEnumerator StatePause(ControllerFSMState state) {
        yield break;
    }

    /// <summary>
    /// 子类继承重写方法
    /// </summary>
    public virtual IEnumerator StateContinue(ControllerFSMState state) {
        yield break;
    }

    /// <summary>
    /// 子类继承重写方法
    /// </summary>
    public virtual void StateUpdate(ControllerFSMState state) { }
    #endregion

    #region Animation
    /// <summary>
    /// With replay set, the clip is stopped first, so Play starts it from the beginning instead of
    /// leaving an already playing clip where it is.
    /// </summary>
    public virtual void Play(string name, bool replay = false) {
        if (replay) {
            _animation.Stop(name);
        }
        _animation.Play(name);
    }

    public virtual void CrossFade(string name, float fadeLength = 0.3f) {
        // Any exception is logged and swallowed, so the calling state carries on.
        try {
            _animation.CrossFade(name, fadeLength);
        } catch(Exception e) {
            Logger.E(e);
        }
    }

    public virtual float AnimLength(string name) {
        try {
            return _animation[name].length;
        } catch(Exception e) {
            Logger.E(e);
        }
        // Returns 0 seconds when the lookup throws, for example for a clip name the component does
        // not have.
        return 0f;
    }
    #endregion

    #region ControllerFSM
    public class ControllerFSMMachine : CrFSMMachine<AbsSpawnController<TFSMEnum>, TFSMEnum> {
        public ControllerFSMMachine(AbsSpawnController<TFSMEnum> target) : base(target) { }

        protected override void Init() {
            base.Init();
            var enums = Enum.GetValues(typeof(TFSMEnum)).GetEnumerator();
            while(enums.MoveNext()) {
                states.Add(new ControllerFSMState(target, (TFSMEnum)enums.Current, this));
            }
            // The machine starts in states[0], the state for the first value Enum.GetValues
            // returns.
            Current = states[0];
        }
    }

    /// <summary>
    /// Same adapter as in AbsFSMController, but aimed at AbsSpawnController.
    /// </summary>
    public class ControllerFSMState : CrFSMState<AbsSpawnController<TFSMEnum>, TFSMEnum> {
        public ControllerFSMState(AbsSpawnController<TFSMEnum> target, TFSMEnum enumValue, ControllerFSMMachine machine)
            : base(target, enumValue, machine) { }

        #region CoroutineFunctions
        protected override IEnumerator Enter() {
            var coroutine = target.StateEnter(this);
            while(coroutine.MoveNext()) {
                yield return coroutine.Current;
            }
        }

        protected override IEnumerator Exit() {
            var coroutine = target.StateExit(this);
            while(coroutine.MoveNext()) {
                yield return coroutine.Current;
            }
        }

        protected override IEnumerator Pause() {
            var coroutine = target.StatePause(this);
            while(coroutine.MoveNext()) {
                yield return coroutine.Current;
            }
        }

        protected override IEnumerator Continue() {
            var coroutine = target.StateContinue(this);
            while(coroutine.MoveNext()) {
                yield return coroutine.Current;
            }
        }
        #endregion

        public override void Update() {
            target.StateUpdate(this);
        }

        public override void SetMessage(params object[] messageParams) {
            // Replaces, rather than merges, any parameters this state held before.
            this.messageParams = messageParams;
        }
    }
    #endregion
}
