// Stand-in for UnityEngine.TextureFormat.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        /// <summary>
        /// Unity numbers ETC_RGB4 as 34; here it is 0.
        /// </summary>
        ETC_RGB4
    }
}
