/*
 * Renders a camera into a RenderTexture shown on a UITexture. The width and height fields, not the
 * screen, set the texture size, which is then scaled down by the same screen thresholds
 * RenderCamera uses.
 */
using UnityEngine;

public class UITextureCamera : MonoBehaviour {
    public Camera renderCamera;
    public RenderTexture renderTexture;
    public UITexture uiTexture;

    public int width = 400;
    public int height = 240;
    /// <summary>
    /// RGB565 stores 16 bits per pixel and has no alpha.
    /// </summary>
    public RenderTextureFormat renderTextureFormat = RenderTextureFormat.RGB565;

    void Awake () {
        if (renderCamera == null) { renderCamera = GetComponent<Camera>(); }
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
            renderTexture.Release();
            Destroy(renderTexture);
            renderTexture = null;
        }
    }

    void SetResolution(float percentage) {
        // These locals shadow the fields; with the 400x240 defaults on a 1920-wide screen, the
        // texture is 320x192.
        int width = Mathf.RoundToInt(this.width * percentage);
        int height = Mathf.RoundToInt(this.height * percentage);
        renderTexture = new RenderTexture(width, height, 8, renderTextureFormat);
        renderCamera.targetTexture = renderTexture;
        uiTexture.mainTexture = renderTexture;
    }
}
