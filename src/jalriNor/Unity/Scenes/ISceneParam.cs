/*
 * Declares an empty interface, so it only marks the types implementing it.
 */
using UnityEngine;
using jalriNor.Unity.Scenes;

namespace jalriNor.Unity.Scenes
{
    public interface ISceneParam
    {
    }
}
