// Stand-in for UnityEngine.LayerMask: Unity's built-in layers and the game's named ones.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Player1", "Item1" };

        /// <summary>The layer's number; -1 for a name not in the table.</summary>
        public static int NameToLayer(string layerName) { return layerName == "" ? -1 : Array.IndexOf(names, layerName); }
    }
}
