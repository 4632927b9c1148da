// Stand-in for UnityEngine.Rigidbody: nothing is simulated.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
    }
}
