// Stand-in for NGUI's SpringPanel: springs its object's local position to the target, then disables itself.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    void Update()
    {
        Vector3 next = Vector3.Lerp(transform.localPosition, target, 1f - Mathf.Pow(0.5f, strength * Engine.Step));
        if ((next - target).sqrMagnitude < 0.01f)
        {
            next = target;
            enabled = false;
        }
        transform.localPosition = next;
    }
}
