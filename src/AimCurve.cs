using UnityEngine;

public class AimCurve : MonoBehaviour
{
    public float xScale;
    public float yScale;
}
