// Stand-in for UnityEngine.AndroidJavaClass on a desktop: constructing one throws, as there is no Java VM.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
