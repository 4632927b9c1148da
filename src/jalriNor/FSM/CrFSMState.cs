using System;
using System.Collections;
using UnityEngine;
using jalriNor.FSM;

namespace jalriNor.FSM
{
    public class CrFSMState<TTarget, TEnum> where TEnum : struct, IConvertible
    {
        internal enum Step { Enter, Exit, Pause, Continue }

        protected TTarget target;
        public TEnum enumValue;
        public object[] messageParams;

        public CrFSMState(TTarget target, TEnum enumValue, CrFSMMachine<TTarget, TEnum> machine)
        {
            this.target = target;
            this.enumValue = enumValue;
        }

        protected virtual IEnumerator Enter() { yield break; }
        protected virtual IEnumerator Exit() { yield break; }
        protected virtual IEnumerator Pause() { yield break; }
        protected virtual IEnumerator Continue() { yield break; }
        public virtual void Update() { }

        public virtual void SetMessage(params object[] messageParams)
        {
            this.messageParams = messageParams;
        }

        /// <summary>
        /// The machine's way to the protected steps.
        /// </summary>
        internal IEnumerator Run(Step step)
        {
            switch (step)
            {
                case Step.Enter: return Enter();
                case Step.Exit: return Exit();
                case Step.Pause: return Pause();
                default: return Continue();
            }
        }
    }
}
