using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using UnityEngine;
using Xunit;

/// <summary>
/// Playing a mission (issue 6): in the player for the screens, in process for the rules of the
/// spawned items.
/// </summary>
public class PlayTests
{
    static string State()
    {
        return NGUIManager.Instance == null || NGUIManager.Instance.CurrentState == null ? "" : NGUIManager.Instance.CurrentState.GetType().Name;
    }

    static void Until(string state)
    {
        for (int i = 0; i < 3000 && State() != state; i++) { Engine.Frame(); }
        Assert.Equal(state, State());
    }

    /// <summary>Starts the game in process and loads the mission as its start button does.</summary>
    static void Play(string missionId, Action before = null)
    {
        Engine.Start(Path.Combine(Path.GetTempPath(), "sniper-play-" + Guid.NewGuid().ToString("N")), AppContext.BaseDirectory + "/Resources");
        Engine.LoadScene("Loading");
        Until("MainState");
        if (before != null) { before(); }
        DoodleLegion.Instance.SceneLoadAsync("Playing", "Loading", new PlayingSceneParam { missionInfo = GameData.Instance.GetMissionInfo(missionId) });
        Until("PlayingState");
    }

    static T Item<T>(string name) where T : AbsSpawnItem
    {
        return (T)SpawnManager.Instance.GetSpawnItem(name);
    }

    [Fact]
    public void TriggersMoveTheConvoyAndItsArrivalLosesTheMissionOnce()
    {
        Play("MissionInfo_04");
        ManController man01 = Item<ManController>("man01"), man02 = Item<ManController>("man02");
        CarController car = Item<CarController>("car01");
        var events = new List<string>();
        man02.handleListener += (item, source, type, messages) => { if (type == MessageType.OnEventTrigger) { events.Add((string)messages[0]); } };
        Assert.Equal(ManState.Idle, man01.fsmMachine.CurrentEnum);
        Engine.Run(4.2f);
        Assert.Equal(ManState.WalkTo, man01.fsmMachine.CurrentEnum);
        Assert.Equal(CarState.WalkTo, car.fsmMachine.CurrentEnum);
        Engine.Run(25f);
        Assert.Equal(new Vector3(-10, 1, 60), man01.transform.position);
        Assert.Equal(new Vector3(-40, 1, 250), car.transform.position);
        Assert.Equal(CarState.Idle, car.fsmMachine.CurrentEnum);
        Assert.Equal(new[] { "E_alarm" }, events);
        Assert.Equal(ManState.RunTo, man02.fsmMachine.CurrentEnum);
        Assert.Equal("LoseState", State());
        car.Handle(car, MessageType.OnEventTrigger, "E_EXIT");
        Assert.Equal(new[] { "E_alarm" }, events);
    }

    static int Count(string name)
    {
        return UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Count(t => t.name == name);
    }

    [Fact]
    public void TheDriversDeathBlowsUpHisCarOnce()
    {
        Play("MissionInfo_04");
        CarController car = Item<CarController>("car01");
        ManController man03 = Item<ManController>("man03");
        Assert.Same(car.transform, man03.transform.parent);
        man03.Handle(man03, MessageType.OnDamage, 1000);
        Engine.Run(0.1f);
        Assert.False(car.gameObject.active);
        Assert.Equal(1, Count("FX_Explosion_01(Clone)"));
        car.Handle(man03, MessageType.OnChildDead);
        Engine.Run(0.1f);
        Assert.Equal(1, Count("FX_Explosion_01(Clone)"));
        Assert.DoesNotContain(man03, SpawnManager.Instance.GetTargets());
    }

    [Fact]
    public void TheExplosiveShotDownsEveryItemWithinFiveUnitsOnceAndNotifiesThoseWithinTwenty()
    {
        Play("MissionInfo_itemtutorial_01");
        TargetItem t1 = Item<TargetItem>("target01"), t2 = Item<TargetItem>("target02"), t3 = Item<TargetItem>("target03");
        int notified = 0;
        t3.handleListener += (item, source, type, messages) => { if (type == MessageType.OnNotify) { notified++; } };
        int count = GameData.Instance.GetItemInfo("item06").count;
        Engine.Tap(Engine.Find("play_01_skilbtn01"));
        Engine.Tap(Engine.Find("play_01_skilbtn01"));
        Assert.Equal(count - 1, GameData.Instance.GetItemInfo("item06").count);
        Assert.Equal("bn_skill_01P", Engine.Find("play_01_skilbtn01").GetComponent<UISprite>().spriteName);
        Engine.Press(Engine.Find("play_01_firebtn01"), true);
        Engine.Run(0.1f);
        Engine.Press(Engine.Find("play_01_firebtn01"), false);
        Assert.True(t1.down && t2.down && !t3.down);
        Assert.Equal(1, notified);
        Assert.False(GameManager.Instance.playerController.gun.isExplode);
        Assert.Equal("bn_skill_01", Engine.Find("play_01_skilbtn01").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void EachMissionArmsThePlayerWithTheGunOfItsWeaponType()
    {
        foreach (var mission in new[] { Tuple.Create("MissionInfo_01", typeof(SniperRifle)), Tuple.Create("MissionInfo_05", typeof(AssaultRifle)), Tuple.Create("MissionInfo_07", typeof(Pistol)) })
        {
            Play(mission.Item1);
            Assert.IsType(mission.Item2, GameManager.Instance.playerController.gun);
        }
    }
}
