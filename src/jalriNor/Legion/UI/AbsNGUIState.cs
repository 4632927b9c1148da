using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Legion.UI;
using jalriNor.UI;

namespace jalriNor.Legion.UI
{
    /// <summary>
    /// A screen of the UI stack: its own object under the NGUI root with the panels of its holders
    /// below it. The manager makes one per type and calls Init once; transitions show and hide it.
    /// </summary>
    public abstract class AbsNGUIState : IUIState
    {
        public GameObject go;
        private readonly List<NGUICompHolder> compHolders = new List<NGUICompHolder>();
        private IUIState lastState;

        /// <summary>
        /// The state back leads to; set to the state this one was opened over.
        /// </summary>
        public virtual IUIState LastState
        {
            get { return lastState; }
            set { lastState = value; }
        }

        public void AddCompHolder(NGUICompHolder holder)
        {
            holder.state = this;
            holder.go.transform.parent = go.transform;
            compHolders.Add(holder);
            holder.Init();
        }

        public NGUICompHolder GetCompHolder(string prefabName)
        {
            return compHolders.Find(holder => holder.go.name == prefabName);
        }

        public abstract void Init();

        public virtual string Key()
        {
            return GetType().Name;
        }

        public virtual void Reset(params object[] messages)
        {
        }

        public virtual void Destroy()
        {
            foreach (NGUICompHolder holder in compHolders) { holder.Destroy(); }
            compHolders.Clear();
            UnityEngine.Object.Destroy(go);
        }

        public virtual void Active(bool active)
        {
            go.active = active;
        }

        public virtual IEnumerator PushIn(IUIState state, params object[] messages)
        {
            Active(true);
            Reset(messages);
            yield break;
        }

        public virtual IEnumerator PushOut(IUIState state, params object[] messages)
        {
            Active(false);
            yield break;
        }

        public virtual IEnumerator PopIn(IUIState state, params object[] messages)
        {
            Active(true);
            Reset(messages);
            yield break;
        }

        public virtual IEnumerator PopOut(IUIState state, params object[] messages)
        {
            Active(false);
            yield break;
        }

        public virtual void OnClick(GameObject go)
        {
        }

        public virtual void OnDrag(GameObject go, Vector2 delta)
        {
        }

        public virtual void OnPress(GameObject go, bool pressed)
        {
        }

        public virtual void OnHover(GameObject go, bool isOver)
        {
        }
    }
}
