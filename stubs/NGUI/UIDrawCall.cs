// Stand-in for NGUI's UIDrawCall: only its render queue.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue { get; set; } = 3000;
}
