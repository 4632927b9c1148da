using System;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public static class SysInfoManager
    {
        /// <summary>
        /// A device with at least 1 GB of memory for the game counts as high level.
        /// </summary>
        public static bool IsSysLevelHigh
        {
            get { return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >= (1L << 30); }
        }
    }
}
