/*
 * Follow camera for the gun view, which renders into a RenderTexture sized from the screen and
 * eases toward a target transform each frame. Start picks the scale, SetResolution allocates the
 * texture and OnDestroy frees it. When rotate is set, Rotate applies drag input and Update adds a
 * constant spin, and both turn the target's parent.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Unity.Screens;

public class GunCamera : SingletonScript<GunCamera>{
    public Transform target;
    public Transform trans;
    public Vector3 velocity;
    public Vector2 xRange = new Vector2(-30, 30);
    public Camera renderCamera;
    public RenderTexture renderTexture;
    public bool rotate;
    
	void Start () {
        if (renderCamera == null) { renderCamera = GetComponent<Camera>(); }
        // Large screens render at a reduced scale. For example, 1920x1080 uses 0.8, 1024x768 uses
        // 0.9 and gives 922x691, and 480x320 renders at full size.
        if (Screen.width >= 1920 || Screen.height >= 1920) { 
            SetResolution(0.8f); 
        } else if (Screen.width >= 800 || Screen.height >= 800) { 
            SetResolution(0.9f); 
        } else { 
            SetResolution(1f); 
        }
	}

    void OnDestroy() {
        if (renderTexture != null) {
            // The texture was created here, so it is released and destroyed here.
            renderTexture.Release();
            Destroy(renderTexture);
            renderTexture = null;
        }
    }

    void SetResolution(float percentage) {
        int width = Mathf.RoundToInt(Screen.width * percentage);
        int height = Mathf.RoundToInt(Screen.height * percentage);
        // The 8 is the number of depth buffer bits.
        renderTexture = new RenderTexture(width, height, 8, RenderTextureFormat.ARGB32);
        renderCamera.targetTexture = renderTexture;
    }

    #region 输入事件
    public void Rotate(Vector2 delta) {
        if(rotate) {
            // Dividing by the DPI makes the same physical swipe turn the same amount; at 300 dpi,
            // a 100-pixel drag turns 10 degrees.
            Vector2 dv = delta * 30f / ScreenHelper.GetDpi();
            Vector3 euler = target.parent.eulerAngles;
            // Vertical drag changes the pitch and horizontal drag the yaw, and the pitch is then
            // passed through EulerRange with xRange, which is -30 to 30 degrees by default.
            euler.x -= dv.y;
            euler.y += dv.x;
            euler.x = MathfHelper.EulerRange(euler.x, xRange.x, xRange.y);
            target.parent.eulerAngles = euler; 
        }
    }
    #endregion

    void Update () {
        if(target) {
            if(rotate) {
                Vector3 euler = target.parent.localEulerAngles;
                // velocity.y is a spin rate in degrees per second around the local Y axis; the
                // other components are not read.
                euler.y += velocity.y * Time.deltaTime;
                target.parent.localEulerAngles = euler;
            } 
            // Each frame moves 12 times deltaTime of the remaining gap, which eases in; at 60 fps,
            // each frame closes about 20% of the gap.
            trans.position = 
                Vector3.Lerp(trans.position, target.position, Time.deltaTime * 12f);
            trans.rotation = 
                Quaternion.Lerp(trans.rotation, target.rotation, Time.deltaTime * 12f);
        }
	}
}
