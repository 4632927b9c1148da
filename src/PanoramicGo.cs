/*
 * Keeps this object fixed relative to a camera and lays out goTransforms as a strip along the
 * camera's local X axis. The strip scrolls with the camera's yaw, so one full turn shifts it by
 * its whole length. Init must be called first; until then, Update does nothing.
 */
using UnityEngine;

public class PanoramicGo : MonoBehaviour
{
    public float gap = 10;
    public Camera followCamera;
    public Vector3 positionOffset;
    public Vector3 eulerOffset;
    public Transform[] goTransforms;

    private Transform _transform;
    private Transform _cameraTransform;

    public void Init(){
        _transform = transform;
        _cameraTransform = followCamera.transform;  
    }

    void Update() {
        if(_cameraTransform != null && _transform != null) {
            _transform.position = _cameraTransform.position + _cameraTransform.rotation * positionOffset;
            _transform.eulerAngles = _cameraTransform.eulerAngles + eulerOffset;

            // count is the yaw as a fraction of a turn, scaled by the element count; with 4
            // elements and a yaw of 90, count is 1.
            float count = _cameraTransform.eulerAngles.y / 360f * goTransforms.Length;
            for(int i = 0; i < goTransforms.Length; i ++) {
                var go = goTransforms[i];
                var pos = _transform.position;
                // Each element sits at -((i+count) mod N) times gap, wrapping around; with N=4,
                // gap 10 and count 1, element 3 moves from -30 to 0.
                pos += _cameraTransform.rotation * new Vector3(-((i + count) % goTransforms.Length) * gap, 0f, 0f);
                go.position = pos;
            }
        }
    }
}
