using System;
using UnityEngine;

/// <summary>
/// Sways its object around the aim; the larger the scales (the steadier the gun), the smaller the
/// sway.
/// </summary>
public class AimCurve : MonoBehaviour
{
    public float xScale = 1f;
    public float yScale = 1f;
    public float amplitude = 10f;

    void Update()
    {
        float t = Time.time;
        transform.localEulerAngles = new Vector3((float)Math.Sin(t * 1.1f) * amplitude / yScale, (float)Math.Sin(t * 0.7f) * amplitude / xScale, 0f);
    }
}
