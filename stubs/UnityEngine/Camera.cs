using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; }
        public float fov { get; set; }
        public RenderTexture targetTexture { get; set; }
    }
}
