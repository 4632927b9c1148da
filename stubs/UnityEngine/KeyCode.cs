using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Alpha1, Alpha2, Alpha3
    }
}
