using System;
using System.IO;
using jalriNor.Cs;
using UnityEngine;

/// <summary>
/// The in-process world of the data tests: one data folder for the test process, with its
/// GameContext, GameData, a TimeProvider and the video ads. When another test has started the engine elsewhere,
/// the world is started again over the same folder.
/// </summary>
public static class World
{
    public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "sniper-data-" + Guid.NewGuid().ToString("N"));

    public static GameData Data
    {
        get
        {
            if (Application.persistentDataPath != DataDir)
            {
                Engine.Start(DataDir, AppContext.BaseDirectory + "/Resources");
                new GameObject("TimeProvider").AddComponent<TimeProvider>();
                new GameObject("UnityAds").AddComponent<UnityAds>();
                Singleton<GameContext>.Instance.Prepare();
                GameData.WorkaroundNewGenerator();
            }
            return GameData.Instance;
        }
    }

}
