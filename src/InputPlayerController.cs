using System;
using UnityEngine;

public class InputPlayerController : AbsFSMController<PlayerState>
{
    public AbsGun gun;
    public Camera realCamera;
    public Camera zoomInFarCamera;
    public Camera handAimCamera;
    public float zoom;
    public void Zoom(float value) { throw new NotImplementedException(); }
    public float GetAimDistance() { throw new NotImplementedException(); }
    public void ShowHands() { throw new NotImplementedException(); }
    public void AimCamera(bool aim, Transform aimTrans) { throw new NotImplementedException(); }
}
