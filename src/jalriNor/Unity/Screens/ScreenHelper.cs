using System;
using UnityEngine;
using jalriNor.Unity.Screens;

namespace jalriNor.Unity.Screens
{
    public static class ScreenHelper
    {
        public static float GetDpi() { throw new NotImplementedException(); }
    }
}
