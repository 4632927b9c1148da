/*
 * Renders a camera into a screen-sized RenderTexture and shows it on a Renderer's material,
 * scaling down on large screens the same way GunCamera does. Awake allocates the texture and the
 * material instance, and OnDestroy releases the texture and destroys the material.
 */
using UnityEngine;

public class RenderCamera : MonoBehaviour {
    public Camera renderCamera;
    public RenderTexture renderTexture;
    public Renderer renderer;
    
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
        if (renderer != null) {
            Destroy(renderer.material);
        }
    }

    void SetResolution(float percentage) {
        int width = Mathf.RoundToInt(Screen.width * percentage);
        int height = Mathf.RoundToInt(Screen.height * percentage);
        // No format is passed, so the default RenderTexture format is used; the 8 is the depth
        // bits.
        renderTexture = new RenderTexture(width, height, 8);
        renderCamera.targetTexture = renderTexture;
        // renderer.material gives a per-renderer copy, so only this renderer shows the texture;
        // OnDestroy destroys the copy.
        renderer.material.mainTexture = renderTexture;
    }
}
