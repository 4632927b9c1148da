using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UITable : MonoBehaviour
{
    public bool sorted;
    public bool repositionNow;
}
