// Stand-in for UnityEngine.RenderTextureFormat.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderTextureFormat
    {
        /// <summary>
        /// Unity numbers RGB565 as 4; here it is 1.
        /// </summary>
        ARGB32, RGB565
    }
}
