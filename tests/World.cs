using System;
using System.IO;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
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

    /// <summary>
    /// A new data folder made in process and changed before a player starts on it.
    /// </summary>
    public static string Prepare(Action<GameData> change)
    {
        string dir = Path.Combine(Path.GetTempPath(), "sniper-prep-" + Guid.NewGuid().ToString("N"));
        Engine.Start(dir, AppContext.BaseDirectory + "/Resources");
        Singleton<GameContext>.Instance.Prepare();
        GameData.WorkaroundNewGenerator();
        change(GameData.Instance);
        GameData.WorkaroundNewGenerator();
        return dir;
    }

    /// <summary>
    /// The game started in process on a new data folder, from the Loading scene to the state. The
    /// framework's event handlers outlive a world, so each game starts with a new framework, as a
    /// process does.
    /// </summary>
    public static void StartGame(string state = "MainState")
    {
        NewFramework();
        Engine.Start(Path.Combine(Path.GetTempPath(), "sniper-game-" + Guid.NewGuid().ToString("N")), AppContext.BaseDirectory + "/Resources");
        Engine.LoadScene("Loading");
        Until(state);
    }

    /// <summary>Marks the missions done and unlocked.</summary>
    public static void Done(GameData data, params string[] missionIds)
    {
        foreach (string id in missionIds)
        {
            MissionInfo missionInfo = data.GetMissionInfo(id);
            missionInfo.is_done = true;
            missionInfo.is_locked = false;
            data.Update(missionInfo);
        }
    }

    public static void NewFramework()
    {
        typeof(Singleton<DoodleLegion>).GetField("sInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    }

    public static string State()
    {
        return NGUIManager.Instance == null || NGUIManager.Instance.CurrentState == null ? "" : NGUIManager.Instance.CurrentState.GetType().Name;
    }

    /// <summary>Runs frames until the state is current.</summary>
    public static void Until(string state)
    {
        for (int i = 0; i < 3000 && State() != state; i++) { Engine.Frame(); }
        Xunit.Assert.Equal(state, State());
    }
}
