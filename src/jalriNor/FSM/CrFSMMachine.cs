using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.FSM;

namespace jalriNor.FSM
{
    public class CrFSMMachine<TTarget, TEnum> where TEnum : struct, IConvertible
    {
        protected TTarget target;
        protected List<CrFSMState<TTarget, TEnum>> states;
        public CrFSMState<TTarget, TEnum> Current { get; set; }
        public List<CrFSMState<TTarget, TEnum>> waitForChangeStates;
        public List<CrFSMState<TTarget, TEnum>> waitForInterruptStates;
        public CrFSMState<TTarget, TEnum> interruptingState;
        public CrFSMState<TTarget, TEnum> changingState;
        public TEnum LastEnum { get; }
        public TEnum CurrentEnum { get; }
        public CrFSMMachine(TTarget target) { }
        protected virtual void Init() { throw new NotImplementedException(); }
        public void ChangeState(TEnum fsmEnum, params object[] messageParams) { throw new NotImplementedException(); }
        public void InterruptState(TEnum fsmEnum, params object[] messageParams) { throw new NotImplementedException(); }
        public IEnumerator MainLoop() { throw new NotImplementedException(); }
    }
}
