/*
 * Scales this object in Awake so that it fills a view camera's frustum at its current distance,
 * with the width taken from the screen's aspect ratio.
 */
using UnityEngine;

public class RendererResizer : MonoBehaviour{
    public ViewCamera viewCamera;
    public Vector2 scale = Vector2.one;
    
    void Awake () {
        float dis = Vector3.Distance(viewCamera.transform.position, transform.position);
        // fieldOfView/360*PI is half the vertical field of view in radians, so szH is the
        // half-height at distance dis; a field of view of 60 at distance 10 gives about 5.77.
        float szH = Mathf.Tan(viewCamera.viewCamera.fieldOfView / 360f * Mathf.PI) * dis;
        Vector3 ts = transform.localScale;
        ts.x = szH * Screen.width / Screen.height * scale.x;
        ts.z = szH * scale.y;
        transform.localScale = ts;
	}
}
