// Stand-in for CritterAI's org.critterai.nav.u3d.NavigationEvent.
using System;

namespace org.critterai.nav.u3d
{
    public class NavigationEvent : EventArgs
    {
        public NavEventType navEvent;
    }
}
