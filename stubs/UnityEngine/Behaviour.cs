// Stand-in for UnityEngine.Behaviour: the enabled flag, with OnEnable/OnDisable on live objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value) { return; }
                enabledValue = value;
                if (awoken && !destroyed && gameObject.activeInHierarchy) { Engine.Call(this, value ? "OnEnable" : "OnDisable"); }
            }
        }

        /// <summary>Enabled, awake and on an active scene object: it gets Start, Update and messages.</summary>
        internal bool Live { get { return enabledValue && awoken && !destroyed && gameObject.inScene && gameObject.activeInHierarchy; } }
    }
}
