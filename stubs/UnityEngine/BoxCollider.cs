// Stand-in for UnityEngine.BoxCollider (tested as the collider's sphere; NGUI widgets take taps through it).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class BoxCollider : Collider
    {
    }
}
