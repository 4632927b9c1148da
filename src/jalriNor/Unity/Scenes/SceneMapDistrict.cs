using System;
using UnityEngine;
using jalriNor.Unity.Scenes;

namespace jalriNor.Unity.Scenes
{
    public class SceneMapDistrict
    {
        public static SceneMapDistrict Instance { get; }
        public Vector3 GetPosition(string name) { throw new NotImplementedException(); }
    }
}
