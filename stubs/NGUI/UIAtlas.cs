// Stand-in for NGUI's UIAtlas: a named atlas with no sprite data.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIAtlas : MonoBehaviour
{
}
