using System;
using System.Collections;
using UnityEngine;
using jalriNor.FSM;

namespace jalriNor.FSM
{
    public class CrFSMState<TTarget, TEnum> where TEnum : struct, IConvertible
    {
        protected TTarget target;
        public TEnum enumValue;
        public object[] messageParams;
        public CrFSMState(TTarget target, TEnum enumValue, CrFSMMachine<TTarget, TEnum> machine) { }
        protected virtual IEnumerator Enter() { throw new NotImplementedException(); }
        protected virtual IEnumerator Exit() { throw new NotImplementedException(); }
        protected virtual IEnumerator Pause() { throw new NotImplementedException(); }
        protected virtual IEnumerator Continue() { throw new NotImplementedException(); }
        public virtual void Update() { throw new NotImplementedException(); }
        public virtual void SetMessage(params object[] messageParams) { throw new NotImplementedException(); }
    }
}
