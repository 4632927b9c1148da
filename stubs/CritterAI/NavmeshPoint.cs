using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace org.critterai.nav
{
    public struct NavmeshPoint
    {
        public Vector3 point;
    }
}
