using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace org.critterai.nav.u3d
{
    public enum NavEventType
    {
        NewGoal, ReachedGoal, NavFailed, NavSuspended, NavActivated
    }
}
