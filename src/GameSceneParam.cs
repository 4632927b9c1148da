using System;
using UnityEngine;
using jalriNor.Unity.Scenes;

public class GameSceneParam : ISceneParam
{
    public static T GetSceneParamDebug<T>(string sceneName) where T : ISceneParam { throw new NotImplementedException(); }
}
