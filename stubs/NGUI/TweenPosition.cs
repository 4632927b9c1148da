using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
}
