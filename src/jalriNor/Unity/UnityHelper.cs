using System;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public static class UnityHelper
    {
        public static void SetLayer(Transform trans, int layer) { throw new NotImplementedException(); }
        public static void SetLayer(Transform trans, string layerName) { throw new NotImplementedException(); }
    }
}
