using System;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.Unity
{
    public static class UnityHelper
    {
        /// <summary>
        /// Puts the object and all its descendants on the layer.
        /// </summary>
        public static void SetLayer(Transform trans, int layer)
        {
            trans.gameObject.layer = layer;
            for (int i = 0; i < trans.childCount; i++)
            {
                SetLayer(trans.GetChild(i), layer);
            }
        }

        public static void SetLayer(Transform trans, string layerName)
        {
            SetLayer(trans, LayerMask.NameToLayer(layerName));
        }
    }
}
