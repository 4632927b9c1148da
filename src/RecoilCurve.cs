using UnityEngine;

/// <summary>
/// Kicks its object by kick degrees on Fire and brings it back over time seconds.
/// </summary>
public class RecoilCurve : MonoBehaviour
{
    public Vector3 kick = new Vector3(-3f, 0f, 0f);
    public float time = 0.2f;
    private float left;

    public void Fire()
    {
        left = time;
    }

    void Update()
    {
        left = Mathf.Max(0f, left - Time.deltaTime);
        transform.localEulerAngles = kick * (left / time);
    }
}
