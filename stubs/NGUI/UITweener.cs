using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public abstract class UITweener : MonoBehaviour
{
    public AnimationCurve animationCurve;
    public Style style;
    public float duration;
    public float delay;
    public int tweenGroup;
    public bool ignoreTimeScale;
    public float tweenFactor { get; set; }
    public void ResetToBeginning() { throw new NotImplementedException(); }
    public enum Style
    {
        
    }
}
