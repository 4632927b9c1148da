using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Input
    {
        public static bool GetKeyDown(KeyCode key) { throw new NotImplementedException(); }
    }
}
