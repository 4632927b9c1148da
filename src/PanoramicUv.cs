/*
 * Keeps this object camera-locked like PanoramicGo, but instead of moving objects it scrolls the
 * mesh's texture horizontally by the camera's yaw; a yaw of 90 sets the U offset to 0.25.
 */
using UnityEngine;

public class PanoramicUv : MonoBehaviour
{
    public Camera followCamera;
    public Vector3 positionOffset;
    public Vector3 eulerOffset;

    private Material mat;
    private Transform _transform;
    private Transform _cameraTransform;

    public void Init(){
        _transform = transform;
        _cameraTransform = followCamera.transform;  

        // sharedMaterial is edited in place, so every renderer that uses this material scrolls
        // too.
        mat = GetComponent<MeshRenderer>().sharedMaterial;
    }

    void Update() {
        if(_cameraTransform != null && _transform != null) {
            _transform.position = _cameraTransform.position + _cameraTransform.rotation * positionOffset;
            _transform.eulerAngles = _cameraTransform.eulerAngles + eulerOffset;

            mat.SetTextureOffset("_MainTex", new Vector2(_cameraTransform.eulerAngles.y / 360f, 0));
        }
    }
}
