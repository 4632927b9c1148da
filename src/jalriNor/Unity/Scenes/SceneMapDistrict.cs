using System;
using UnityEngine;
using jalriNor.Unity.Scenes;

namespace jalriNor.Unity.Scenes
{
    /// <summary>
    /// Named points of the loaded map: each is a scene object of that name.
    /// </summary>
    public class SceneMapDistrict
    {
        public static SceneMapDistrict Instance { get; } = new SceneMapDistrict();

        public Vector3 GetPosition(string name)
        {
            return GameObject.Find(name).transform.position;
        }
    }
}
