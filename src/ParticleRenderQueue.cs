using UnityEngine;
/// <summary>
/// Runs in the editor too, so the particle order can be seen without playing.
/// </summary>
[ExecuteInEditMode]
public class ParticleRenderQueue : MonoBehaviour {

    /// <summary>
    /// 使用的级别
    /// </summary>
    public int renderQueue = 3000;


    public bool runOnlyOnce = false;

    public UIWidget uw;

    // Use this for initialization
    void Start () {

    }
	
    // Update is called once per frame
    void Update () {
        if(renderer != null && renderer.sharedMaterial != null && uw!= null &&  uw.drawCall != null)
        {
            // One below the widget's draw call, so the particles draw just before it and sit
            // behind it. This writes the shared material, so every renderer using it changes.
            renderer.sharedMaterial.renderQueue =  uw.drawCall.renderQueue - 1;
        }
        if (runOnlyOnce && uw != null && uw.drawCall != null)
        {
            // In the editor it keeps updating even when set to run once; only in play mode does it
            // stop, on the first frame that the widget's draw call exists.
            if (Application.isPlaying)
            {
                this.enabled = false;
            }
        }
    }
}
