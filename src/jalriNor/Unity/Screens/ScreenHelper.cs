using System;
using UnityEngine;
using jalriNor.Unity.Screens;

namespace jalriNor.Unity.Screens
{
    public static class ScreenHelper
    {
        /// <summary>
        /// Android's baseline density (mdpi), which dp sizes count from.
        /// </summary>
        public const float DEFAULT_DPI = 160f;

        /// <summary>
        /// The screen's density in dots per inch; the baseline where the screen reports none.
        /// </summary>
        public static float GetDpi()
        {
            return Screen.dpi == 0f ? DEFAULT_DPI : Screen.dpi;
        }
    }
}
