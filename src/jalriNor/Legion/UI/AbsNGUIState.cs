using System;
using System.Collections;
using UnityEngine;
using jalriNor.Legion.UI;
using jalriNor.UI;

namespace jalriNor.Legion.UI
{
    public abstract class AbsNGUIState : IUIState
    {
        public GameObject go;
        public virtual IUIState LastState { get; set; }
        public void AddCompHolder(NGUICompHolder holder) { throw new NotImplementedException(); }
        public NGUICompHolder GetCompHolder(string prefabName) { throw new NotImplementedException(); }
        public abstract void Init();
        public virtual string Key() { return GetType().Name; }
        public virtual void Reset(params object[] messages) { throw new NotImplementedException(); }
        public virtual void Destroy() { throw new NotImplementedException(); }
        public virtual void Active(bool active) { throw new NotImplementedException(); }
        public virtual IEnumerator PushIn(IUIState state, params object[] messages) { throw new NotImplementedException(); }
        public virtual IEnumerator PushOut(IUIState state, params object[] messages) { throw new NotImplementedException(); }
        public virtual IEnumerator PopIn(IUIState state, params object[] messages) { throw new NotImplementedException(); }
        public virtual IEnumerator PopOut(IUIState state, params object[] messages) { throw new NotImplementedException(); }
        public virtual void OnClick(GameObject go) { throw new NotImplementedException(); }
        public virtual void OnDrag(GameObject go, Vector2 delta) { throw new NotImplementedException(); }
        public virtual void OnPress(GameObject go, bool pressed) { throw new NotImplementedException(); }
        public virtual void OnHover(GameObject go, bool isOver) { throw new NotImplementedException(); }
    }
}
