/*
 * Runs a state machine for a Unity controller whose states are the values of the enum TFSMEnum.
 * Awake builds a ControllerFSMMachine, which creates one ControllerFSMState per enum value, and
 * then starts MainLoopC as a coroutine that steps the machine's own MainLoop. Each state forwards
 * its Enter, Exit, Pause and Continue coroutines and its Update to the matching virtual State*
 * method on the controller. Subclasses therefore put state behaviour in those methods and branch
 * on the state passed in. The class also wraps the legacy Animation component for forward, reverse
 * and cross-faded playback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.FSM;
using jalriNor.Unity;
using jalriNor.Devs;

public abstract class AbsFSMController<TFSMEnum> : AbsController where TFSMEnum : struct, IConvertible {

    public ControllerFSMMachine fsmMachine;

    protected AbsFSMController() { }

    public override void Awake() {
        base.Awake();
        // The machine has to exist before the coroutine starts, because StartCoroutine runs
        // MainLoopC up to its first yield at once and that first step reads fsmMachine; a subclass
        // overriding Awake must call base.Awake for the same reason.
        fsmMachine = new ControllerFSMMachine(this);
        StartCoroutine("MainLoopC");
    }

    public virtual void InterruptState(TFSMEnum fsmEnum, params object[] messageParams) {
        fsmMachine.InterruptState(fsmEnum, messageParams);
    }

    public virtual void ChangeState(TFSMEnum fsmEnum, params object[] messageParams) {
        fsmMachine.ChangeState(fsmEnum, messageParams);
    }

    /// <summary>
    /// Returns to the state the machine recorded as LastEnum, with no message parameters.
    /// </summary>
    public virtual void LastState() {
        fsmMachine.ChangeState(fsmMachine.LastEnum);
    }
    #region MainLoop

    /// <summary>
    /// Re-yields each value of the machine's MainLoop, so Unity waits on whatever the machine
    /// yields while it stays inside the single coroutine started in Awake.
    /// </summary>
    public virtual IEnumerator MainLoopC() {
        var coroutine = fsmMachine.MainLoop();
        while(coroutine.MoveNext()) {
            yield return coroutine.Current;
        }
    }

    /// <summary>
    /// The default hooks yield nothing and finish at once; every state calls these same methods, so
    /// an override has to check the state argument to act per state.
    /// </summary>
    public virtual IEnumerator StateEnter(ControllerFSMState state) {
        yield break;
    }

    public virtual IEnumerator StateExit(ControllerFSMState state) {
        yield break;
    }

    public virtual IEnumerator StatePause(ControllerFSMState state) {
        yield break;
    }

    public virtual IEnumerator StateContinue(ControllerFSMState state) {
        yield break;
    }

    public virtual void StateUpdate(ControllerFSMState state) { }
    #endregion

    #region Animation
    public virtual void AnimPlay(string name) {
        // Speed 1 plays forward; an unknown clip name fails here, before Play is reached.
        _animation[name].speed = 1;
        _animation.Play(name);
    }

    public virtual void AnimPlayInv(string name) {
        // A negative speed plays the clip backwards; the speed stays on the AnimationState until
        // AnimPlay sets it back to 1.
        _animation[name].speed = -1;
        _animation.Play(name);
    }

    public virtual void AnimStop(string name) {
        _animation.Stop(name);
    }

    public virtual void AnimCrossFade(string name, float fadeLength = 0.1f, float speed = 1f) {
        _animation[name].speed = speed;
        _animation.CrossFade(name, fadeLength);
    }

    /// <summary>
    /// Same as AnimCrossFade, but with a default speed of -1, so it fades into reverse playback.
    /// </summary>
    public virtual void AnimCrossFadeInv(string name, float fadeLength = 0.1f, float speed = -1f) {
        _animation[name].speed = speed;
        _animation.CrossFade(name, fadeLength);
    }

    public virtual float AnimLength(string name) {
        // This is the clip length in seconds, which does not change with the playback speed.
        return _animation[name].length;
    }
    #endregion

    #region ControllerFSM
    /// <summary>
    /// Init adds states in the order Enum.GetValues returns them, which is sorted by underlying
    /// value; for example, enum {Idle=0, Walk=1} gives Idle first.
    /// </summary>
    public class ControllerFSMMachine : CrFSMMachine<AbsFSMController<TFSMEnum>, TFSMEnum> {
        public ControllerFSMMachine(AbsFSMController<TFSMEnum> target) : base(target) { }

        protected override void Init() {
            base.Init();
            var enums = Enum.GetValues(typeof(TFSMEnum)).GetEnumerator();
            while(enums.MoveNext()) {
                // Current is not assigned here, unlike the machine in AbsSpawnController.
                states.Add(new ControllerFSMState(target, (TFSMEnum)enums.Current, this));
            }
        }
    }

    /// <summary>
    /// Adapter that turns the base state's lifecycle into calls on the owning controller's State*
    /// methods, passing itself as the argument.
    /// </summary>
    public class ControllerFSMState : CrFSMState<AbsFSMController<TFSMEnum>, TFSMEnum> {
        public ControllerFSMState(AbsFSMController<TFSMEnum> target, TFSMEnum enumValue, ControllerFSMMachine machine)
            : base(target, enumValue, machine) { }

        #region CoroutineFunctions
        protected override IEnumerator Enter() {
            // Steps the controller's coroutine one value at a time and re-yields each value, so
            // the machine sees every wait the hook asks for.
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
