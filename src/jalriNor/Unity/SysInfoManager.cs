using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public static class SysInfoManager
    {
        public static bool IsSysLevelHigh { get; }
    }
}
