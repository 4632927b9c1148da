using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.FSM;

namespace jalriNor.FSM
{
    /// <summary>
    /// Coroutine state machine: MainLoop enters the current state, then updates it each frame.
    /// ChangeState and InterruptState only queue; the loop takes an interrupt first (the current
    /// state pauses, the interrupting one enters and exits, the current one continues), else a
    /// change (the current state exits, the new one enters), each after the running step ends.
    /// </summary>
    public class CrFSMMachine<TTarget, TEnum> where TEnum : struct, IConvertible
    {
        protected TTarget target;
        protected List<CrFSMState<TTarget, TEnum>> states = new List<CrFSMState<TTarget, TEnum>>();
        public CrFSMState<TTarget, TEnum> Current { get; set; }
        public List<CrFSMState<TTarget, TEnum>> waitForChangeStates = new List<CrFSMState<TTarget, TEnum>>();
        public List<CrFSMState<TTarget, TEnum>> waitForInterruptStates = new List<CrFSMState<TTarget, TEnum>>();
        public CrFSMState<TTarget, TEnum> interruptingState;
        public CrFSMState<TTarget, TEnum> changingState;
        public TEnum LastEnum { get; private set; }

        public TEnum CurrentEnum
        {
            get { return Current != null ? Current.enumValue : default(TEnum); }
        }

        public CrFSMMachine(TTarget target)
        {
            this.target = target;
            Init();
        }

        /// <summary>
        /// Subclasses add their states here.
        /// </summary>
        protected virtual void Init() { }

        public void ChangeState(TEnum fsmEnum, params object[] messageParams)
        {
            waitForChangeStates.Add(GetState(fsmEnum, messageParams));
        }

        public void InterruptState(TEnum fsmEnum, params object[] messageParams)
        {
            waitForInterruptStates.Add(GetState(fsmEnum, messageParams));
        }

        private CrFSMState<TTarget, TEnum> GetState(TEnum fsmEnum, object[] messageParams)
        {
            CrFSMState<TTarget, TEnum> state = states.Find(s => s.enumValue.Equals(fsmEnum));
            state.SetMessage(messageParams);
            return state;
        }

        public IEnumerator MainLoop()
        {
            IEnumerator step;
            if (Current != null)
            {
                step = Current.Run(CrFSMState<TTarget, TEnum>.Step.Enter);
                while (step.MoveNext()) { yield return step.Current; }
            }
            while (true)
            {
                if (waitForInterruptStates.Count > 0)
                {
                    interruptingState = waitForInterruptStates[0];
                    waitForInterruptStates.RemoveAt(0);
                    if (Current != null)
                    {
                        step = Current.Run(CrFSMState<TTarget, TEnum>.Step.Pause);
                        while (step.MoveNext()) { yield return step.Current; }
                    }
                    step = interruptingState.Run(CrFSMState<TTarget, TEnum>.Step.Enter);
                    while (step.MoveNext()) { yield return step.Current; }
                    step = interruptingState.Run(CrFSMState<TTarget, TEnum>.Step.Exit);
                    while (step.MoveNext()) { yield return step.Current; }
                    interruptingState = null;
                    if (Current != null)
                    {
                        step = Current.Run(CrFSMState<TTarget, TEnum>.Step.Continue);
                        while (step.MoveNext()) { yield return step.Current; }
                    }
                }
                else if (waitForChangeStates.Count > 0)
                {
                    changingState = waitForChangeStates[0];
                    waitForChangeStates.RemoveAt(0);
                    if (Current != null)
                    {
                        step = Current.Run(CrFSMState<TTarget, TEnum>.Step.Exit);
                        while (step.MoveNext()) { yield return step.Current; }
                        LastEnum = Current.enumValue;
                    }
                    Current = changingState;
                    changingState = null;
                    step = Current.Run(CrFSMState<TTarget, TEnum>.Step.Enter);
                    while (step.MoveNext()) { yield return step.Current; }
                }
                else
                {
                    if (Current != null) { Current.Update(); }
                    yield return null;
                }
            }
        }
    }
}
