using System;
using UnityEngine;
using jalriNor.Unity.Scenes;

/// <summary>
/// What a scene is loaded with.
/// </summary>
public class GameSceneParam : ISceneParam
{
    /// <summary>
    /// The param of a scene that was started without one: a new one with its defaults.
    /// </summary>
    public static T GetSceneParamDebug<T>(string sceneName) where T : ISceneParam
    {
        return (T)Activator.CreateInstance(typeof(T));
    }
}
