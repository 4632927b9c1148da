// Stand-in for UnityEngine.Camera (Unity 4.x API): it keeps its settings and makes rays; nothing draws.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds camera settings and builds viewport rays, which start at the camera's position rather
    /// than on the near clip plane as in Unity.
    /// </summary>
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float fov { get { return fieldOfView; } set { fieldOfView = value; } }
        public float depth { get; set; }
        public RenderTexture targetTexture { get; set; }

        public Ray ViewportPointToRay(Vector3 position)
        {
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = targetTexture != null ? (float)targetTexture.width / targetTexture.height : (float)Screen.width / Screen.height;
            Vector3 local = new Vector3((2f * position.x - 1f) * h * aspect, (2f * position.y - 1f) * h, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
