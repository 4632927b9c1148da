using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class UIEventListener : MonoBehaviour
{
    public VoidDelegate onClick;
    public static UIEventListener Get(GameObject go) { throw new NotImplementedException(); }
    public delegate void VoidDelegate(GameObject go);
}
