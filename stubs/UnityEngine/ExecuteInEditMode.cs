// Stand-in for UnityEngine.ExecuteInEditMode: there is no editor, so it changes nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class ExecuteInEditMode : Attribute
    {
    }
}
